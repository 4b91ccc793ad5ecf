namespace IXNETEC.Views
{
    /// <summary>
    /// A panel is open while its object is active.
    /// </summary>
    public class BasePanelView : BaseView
    {
        public void Show(bool transition)
        {
            gameObject.SetActive(true);
        }

        public virtual void Close(bool transition = true)
        {
            gameObject.SetActive(false);
        }
    }
}
