/*
 * Event data that carries one received byte array, set only by the constructor.
 */
using System;

namespace BRITETO.EntLib.Ports
{
    public class DataReceivedEventArgs : EventArgs
    {
        public byte[] Data { get; private set; }

        public DataReceivedEventArgs(byte[] data)
        {
            Data = data;
        }
    }
}
