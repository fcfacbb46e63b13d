namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// AdFailedToLoad event arguments.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {

        /// <summary>
        /// Failure text carried by the event; this class only stores it.
        /// </summary>
        public string Message { get; set; }

    }
}
