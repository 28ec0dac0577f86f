namespace Pages
{
    using System;
    using ComponentFactory.Krypton.Toolkit;

    /// <summary>A band's header: clicking it selects the band in its side bar.</summary>
    internal class ItemOptions : KryptonButton
    {
        readonly ItemSource source;

        public ItemOptions(string caption, ItemSource source)
        {
            this.source = source;
            this.Values.Text = caption;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.source.bar.选中菜单 = this.source.index;
        }
    }
}
