/*
 * Gives presenters a settable view, either untyped or typed by a reference type T.
 */
using SylaBex.AttendanceClassAccess.View;

namespace SylaBex.AttendanceClassAccess.Presenter
{
    public interface IPresenter
    {
        IView View { get; set; }
    }

    public interface IPresenter<T> where T : class
    {
        IView<T> View { get; set; }
    }
}
