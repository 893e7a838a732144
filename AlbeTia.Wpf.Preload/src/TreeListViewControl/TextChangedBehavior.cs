namespace AlbeTia.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Behaviour of the tree list view's text box. Only created so far (by Preloader.Load, for
    /// early initialisation); no markup of the suite attaches it yet.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
