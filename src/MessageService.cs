/*
 * Shows modal message boxes that differ only in caption and icon, each with a single OK button.
 * Each call blocks the calling thread until the user closes the box, and the returned button
 * result is discarded.
 */
using System.Windows.Forms;

namespace RayleighDistributionCalculator
{
    public class MessageService
    {
        public void ShowMessage(string message)
        {
            MessageBox.Show(message,
                            "Сповіщення",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }

        public void ShowExclamation(string exclamation)
        {
            MessageBox.Show(exclamation,
                            "Попередження",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// MessageBoxIcon.Hand is the stop-sign icon, which sets errors apart from the other two
        /// kinds.
        /// </summary>
        public void ShowError(string error)
        {
            MessageBox.Show(error,
                            "Помилка",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
        }
    }
}
