/*
 * Part of the calibration form that holds a fixed list of overlap percentages.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BraleTia.Forms
{
    public partial class LaserCalibrationForm : Form
    {
        /// <summary>
        /// Nine values from 10 to 90 in steps of ten, excluding 0 and 100.
        /// </summary>
        private static readonly double[] CalculatorOverlapPercentages = { 10, 20, 30, 40, 50, 60, 70, 80, 90 };
    }
}
