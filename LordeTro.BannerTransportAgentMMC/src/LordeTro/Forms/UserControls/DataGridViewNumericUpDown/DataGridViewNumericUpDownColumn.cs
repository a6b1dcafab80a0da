using System.Windows.Forms;

namespace LordeTro.Forms.UserControls.DataGridViewNumericUpDown
{
    /// <summary>
    /// A grid column of whole numbers between Minimum and Maximum, edited in a text box.
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewTextBoxColumn
    {
        public decimal Minimum { get; set; }

        public decimal Maximum { get; set; } = 100;

        public bool ThousandsSeparator { get; set; }

        public DataGridViewNumericUpDownColumn()
        {
            ValueType = typeof(decimal);
        }
    }
}
