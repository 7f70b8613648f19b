/*
 * The column makes its cell template a button cell that carries an Enabled flag. Cells added to
 * the column are cloned from that template, which is why Clone must copy the flag. While the flag
 * is true, the cell paints exactly like a normal button cell. While it is false, Paint draws the
 * cell itself as a greyed-out button.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace MeltaRex.Desktop.Ui.Views.FileManagement
{
    /// <summary>
    /// A button column whose buttons can be disabled one cell at a time.
    /// </summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    /// <summary>
    /// A button cell that is drawn greyed out, and whose clicks the grid's handler ignores, while
    /// Enabled is false.
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        public DataGridViewDisableButtonCell()
        {
            Enabled = true;
        }

        public bool Enabled { get; set; }

        public override object Clone()
        {
            var cell = (DataGridViewDisableButtonCell)base.Clone();
            // Without this line, a cloned cell would keep the true set by the constructor and lose
            // a disabled state.
            cell.Enabled = Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // Disabled painting fills the background with the cell's back colour and draws the
            // border. It then draws a disabled button inset 2 pixels on every side, so a 100x22
            // cell gets a 96x18 button at (X+2, Y+2).
            using (var background = new SolidBrush(cellStyle.BackColor))
                graphics.FillRectangle(background, cellBounds);
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            var buttonArea = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 4, cellBounds.Height - 4);
            ButtonRenderer.DrawButton(graphics, buttonArea, ButtonText(formattedValue), cellStyle.Font, false, PushButtonState.Disabled);
        }

        private static string ButtonText(object formattedValue)
        {
            // Null or non-string formatted values give an empty caption.
            return formattedValue as string ?? string.Empty;
        }
    }
}
