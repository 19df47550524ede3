namespace AppCore.Network
{
    /// <summary>
    /// Describes the various network connectivity types supported by devices.
    /// </summary>
    public enum NetworkType
    {
        /// <summary>
        /// Indicating the network type is not known.
        /// </summary>
        Unknown,

        /// <summary>
        /// Indicating the device is not connected to a network.
        /// </summary>
        None,

        /// <summary>
        /// Indicating the device is only connected to the local network.
        /// </summary>
        Local,

        /// <summary>
        /// Indicating the device is connected to a paid or limited internet connection.
        /// </summary>
        ConstrainedInternet,
        /// <summary>
        /// Indicating the device is connected to the internet.
        /// </summary>
        Internet
    }
}
