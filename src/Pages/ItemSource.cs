namespace Pages
{
    using TelbeVio;

    /// <summary>The side bar and the index of one of its bands.</summary>
    internal class ItemSource
    {
        internal readonly OutLookBar bar;
        internal readonly int index;

        public ItemSource(OutLookBar bar, int index)
        {
            this.bar = bar;
            this.index = index;
        }
    }
}
