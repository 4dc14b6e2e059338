/*
 * Views hold a settable presenter, mirroring the presenter interfaces so each side references the
 * other.
 */
using SylaBex.AttendanceClassAccess.Presenter;

namespace SylaBex.AttendanceClassAccess.View
{
    public interface IView
    {
        IPresenter Presenter { get; set; }
    }
    
    public interface IView<T> where T : class
    {
        IPresenter<T> Presenter { get; set; }
    }
}
