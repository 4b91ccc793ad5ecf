/*
 * Contract for store items: resubscribe, clear disposables, refresh translated text.
 */
namespace IXNETEC.Views {
    public interface IStoreElementView {
        void Resubscribe();
        void ClearDisposables();
        void UpdateTranslateText();
    }
}
