/*
 * Reads whitespace-separated numbers from a text box, groups them into equal-width intervals and
 * fits a Rayleigh law. The click handler parses and checks the input, then calls the static Fit.
 * It binds the RayleighData result to the grid through reflection, so new public fields appear
 * without changes here.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RayleighDistributionCalculator
{
    /// <summary>
    /// Main window and the fit.
    /// </summary>
    public class MainForm : Form
    {
        private TextBox sampleTextBox = new TextBox { Multiline = true, Dock = DockStyle.Top, Height = 100 };
        private DataGridView resultsDataGridView = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private MessageService messageService = new MessageService();

        public MainForm()
        {
            Text = "Розподіл Релея";
            Width = 800;
            Height = 700;
            var calculateButton = new Button { Text = "Розрахувати", Dock = DockStyle.Top };
            calculateButton.Click += CalculateButton_Click;
            // The filling grid is added first and the text box last, so docking stacks the text
            // box and then the button at the top, and the grid takes what is left.
            Controls.Add(resultsDataGridView);
            Controls.Add(calculateButton);
            Controls.Add(sampleTextBox);
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }

        private void CalculateButton_Click(object sender, EventArgs e)
        {
            double[] r;
            try
            {
                // An empty separator array splits on any whitespace, and parsing uses the current
                // culture's decimal mark.
                r = sampleTextBox.Text.Split(new char[0], StringSplitOptions.RemoveEmptyEntries).Select(double.Parse).ToArray();
            }
            catch (FormatException)
            {
                messageService.ShowError("Не всі значення є числами.");
                return;
            }
            if (r.Length < 2)
            {
                messageService.ShowExclamation("Введіть щонайменше два значення.");
                return;
            }
            RayleighData data = Fit(r);
            // Public fields whose names end in Adjusted are left out, and each array is shown as
            // one text joined by semicolons.
            resultsDataGridView.DataSource = typeof(RayleighData).GetFields()
                .Where(f => !f.Name.EndsWith("Adjusted"))
                .Select(f => new CountingDataGridRows { Name = f.Name, Value = f.GetValue(data) is double[] a ? string.Join("; ", a) : f.GetValue(data).ToString() })
                .ToList();
            messageService.ShowMessage("Розрахунок завершено.");
        }

        /// <summary>
        /// Groups the sample r into Sturges intervals and fits the Rayleigh law to it.
        /// </summary>
        public static RayleighData Fit(double[] r)
        {
            var d = new RayleighData { N = r.Length, r = r, rmin = r.Min(), rmax = r.Max() };
            d.R = d.rmax - d.rmin;
            d.k = 1 + 3.322 * Math.Log10(d.N);
            d.kb = (Int32)Math.Round(d.k);
            d.h = d.R / d.kb;
            // Round clears the binary noise of h * p.
            double p = Math.Pow(10, 1 - Math.Floor(Math.Log10(d.h)));
            // Rounds the width up to two significant digits, so hb is never below h: h = 0.237
            // gives p = 100 and hb = 0.24.
            d.hb = Math.Ceiling(Math.Round(d.h * p, 9)) / p;
            d.Rb = d.kb * d.hb;
            // The extra width Rb - R is split evenly between both ends, so every value lies at or
            // above rbmin.
            d.rbmin = d.rmin - (d.Rb - d.R) / 2;
            d.rbmax = d.rbmin + d.Rb;
            var u = Enumerable.Range(0, d.kb);
            d.rumin = u.Select(i => d.rbmin + i * d.hb).ToArray();
            d.rumax = d.rumin.Select(x => x + d.hb).ToArray();
            d.ru = d.rumin.Select(x => x + d.hb / 2).ToArray();
            // The interval index is floor((x - rbmin) / hb), clamped to kb - 1 so that a value at
            // rbmax counts in the last interval.
            d.mu = u.Select(i => (double)r.Count(x => Math.Min(d.kb - 1, (Int32)((x - d.rbmin) / d.hb)) == i)).ToArray();
            d.Pu = d.mu.Select(m => m / d.N).ToArray();
            d.rumu = u.Select(i => d.ru[i] * d.mu[i]).ToArray();
            d.rs = d.rumu.Sum() / d.N;
            d.rurs2mu = u.Select(i => Math.Pow(d.ru[i] - d.rs, 2) * d.mu[i]).ToArray();
            d.S2r = d.rurs2mu.Sum() / (d.N - 1);
            d.Sr = Math.Sqrt(d.S2r);
            d.S20 = d.S2r / d.N;
            d.S0 = Math.Sqrt(d.S20);
            d.wr = d.Sr / d.rs;
            // Sigma comes from the raw squared values, not from the grouped midpoints.
            d.sigma = Math.Sqrt(r.Sum(x => x * x) / (2 * d.N));
            d.M = d.sigma * Math.Sqrt(Math.PI / 2);
            d.D = (2 - Math.PI / 2) * d.sigma * d.sigma;
            d.zu = d.ru.Select(x => x / d.sigma).ToArray();
            d.Fzu = d.zu.Select(z => z * Math.Exp(-z * z / 2)).ToArray();
            // The interval probability is taken as the width times the Rayleigh density
            // z·exp(-z²/2)/sigma at the midpoint.
            d.Pbu = d.Fzu.Select(f => d.hb * f / d.sigma).ToArray();
            d.mbu = d.Pbu.Select(pb => d.N * pb).ToArray();
            // Pearson chi-square: the sum of (observed - expected)² / expected over the intervals.
            d.W = u.Sum(i => Math.Pow(d.mu[i] - d.mbu[i], 2) / d.mbu[i]);
            return d;
        }
    }
}
