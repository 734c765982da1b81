namespace BRITETO.Printer
{
    public static class PublicFunction
    {
        /// <summary>
        /// A dotted IPv4 address: four numbers from 0 to 255, each of one to three digits.
        /// </summary>
        public static bool CheckIP(string tmpfIP)
        {
            string[] tmpvParts = (tmpfIP ?? "").Trim().Split('.');
            if (tmpvParts.Length != 4)
            {
                return false;
            }
            foreach (string tmpvPart in tmpvParts)
            {
                int tmpvValue;
                if (tmpvPart.Length < 1 || tmpvPart.Length > 3 || !int.TryParse(tmpvPart, System.Globalization.NumberStyles.None, null, out tmpvValue) || tmpvValue > 255)
                {
                    return false;
                }
            }
            return true;
        }

        public static void delay(int tmpfMilliseconds)
        {
            System.Threading.Thread.Sleep(tmpfMilliseconds);
        }
    }
}
