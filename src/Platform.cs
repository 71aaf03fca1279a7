public enum Platform {
    /// <summary>
    /// Fixed values 41 to 43.
    /// </summary>
    Google = 41,
    Apple = 42,
    Amazon = 43
}
