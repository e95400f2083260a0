using System.Collections.Generic;
using System.Windows.Forms;

namespace CalcLesson
{
    public partial class SelectChallengerDialog : Form
    {
        private ApplicationSettings settings = new ApplicationSettings();
        private TestResult test;
        private IEnumerable<KeyValuePair<double, Question>> sorted;

        public string UserName
        {
            // The name typed or chosen in the combo box, used as the user.
            get { return comboBoxName.Text; }
        }

        public SelectChallengerDialog()
        {
            InitializeComponent();
        }
    }
}
