namespace AssemblyCSharp
{
    public class Constant
    {
        // The App42 account's keys go here.
        public string apiKey = "APP42_API_KEY";
        public string secretKey = "APP42_SECRET_KEY";
        /// <summary>
        /// Score board rows are filtered by this game name.
        /// </summary>
        public string gameName = "Clouds";
    }
}
