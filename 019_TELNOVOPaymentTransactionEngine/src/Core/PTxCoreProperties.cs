using System;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// Process-wide engine settings and the engine's name and version.
    /// </summary>
    public static class PTxCoreProperties
    {
        public const string Name = "PTxEngine";
        public const string LongName = "Payment Transaction Engine";
        public const string Version = "1.0.0";
        public static readonly DateTime ReleaseDate = new DateTime(2016, 1, 1);

        /// <summary>
        /// Heads every XML file the engine writes.
        /// </summary>
        public const string xmlCommentText = "Written by the Payment Transaction Engine. Do not edit while the engine runs.";

        /// <summary>
        /// Language of the operator messages.
        /// </summary>
        public static PTxCore.Language SystemLanguage = PTxCore.Language.EN;

        /// <summary>
        /// Folder of the PIN pad driver files (forms, downloads), with its trailing separator.
        /// </summary>
        public static string DriversFolder = "";

        /// <summary>
        /// When false, batch records keep only the masked PAN and no track data.
        /// </summary>
        public static bool AllowPanStorageInBatch = false;
    }
}
