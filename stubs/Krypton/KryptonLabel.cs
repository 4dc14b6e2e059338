// Stand-in for the ComponentFactory.Krypton.Toolkit library: KryptonLabel is a plain Label whose
// Values.Text reads and writes the label's text.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonLabel : Label
    {
        private readonly LabelValues values;

        public KryptonLabel()
        {
            values = new LabelValues(this);
        }

        public LabelValues Values
        {
            get { return values; }
        }
    }

    /// <summary>
    /// The texts of a KryptonLabel; Text is the owning label's Text.
    /// </summary>
    public class LabelValues
    {
        private readonly Label owner;

        public LabelValues(Label owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }
}
