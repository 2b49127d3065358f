using System.Windows.Forms;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// A form that places the dialogs it opens relative to itself.
    /// </summary>
    public interface IFormAlignment
    {
        /// <summary>
        /// Centres the child over this form.
        /// </summary>
        void CentreMe(Form Child);

        /// <summary>
        /// Places the child beside this form, on the first side where it fits on the screen.
        /// </summary>
        void AlignMe(Form Child);

        /// <summary>
        /// Places the child inside this form, against its right edge.
        /// </summary>
        void AlignMeInside(Form Child);
    }
}
