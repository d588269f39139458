namespace Numerology.Constants
{
    /// <summary>
    /// Icon glyphs of the drawer menu button, from the same icon font as Constants.
    /// </summary>
    public static class MaterialDesignValues
    {
        public const string MenuIcon = Constants.Menu;
        public const string ArrowLeft = Constants.ArrowLeft;
    }

    /// <summary>
    /// Icon glyphs of the expanders and the drawer menu entries, from the same icon font as
    /// Constants.
    /// </summary>
    public static class MaterialFontValues
    {
        public const string ArrowBottom = Constants.ChevronDown;
        public const string ArrowTop = Constants.ChevronUp;
        public const string UserProfile = Constants.AccountCircle;
        public const string History = "\uDB80\uDEDA";
        public const string INFO = Constants.Information;
        public const string AlertCircle = "\uDB80\uDC28";
    }
}
