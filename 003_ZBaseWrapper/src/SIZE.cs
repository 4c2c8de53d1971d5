namespace ZBaseWrapper
{
    /// <summary>
    /// Plain width and height pair, with both values defaulting to zero.
    /// </summary>
    public struct SIZE
    {
        public int Width;
        public int Height;
    }
};
