/*
 * Runs a three-panel percentage calculator. Each button handler first clears the inputs and error
 * messages of the other two panels, then calls its own CalculateResultN. That method parses two
 * text boxes to decimal, passes them to the matching CalculateN and shows the answer rounded to
 * two places. Panel 1 finds a percentage of a total, panel 2 finds what percent one value is of a
 * total, and panel 3 finds the total from a part and its percentage. Size and SizeReverse both set
 * the grid columns col1 and col2, and each calculation picks one of them.
 */
namespace FreePercentageCalculator {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window {
        public MainWindow() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Setting Handled to true stops the typed text from reaching the text box, so any input
        /// the pattern matches is rejected and input it does not match is let through.
        /// </summary>
        private void NumberValidationTextBox(object sender, System.Windows.Input.TextCompositionEventArgs e) {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^((?:[A-Za-z-\'`{}\"<>~%*_;,@:?!=()$#/\\]+|&[^#])*&?)$");
            e.Handled = regex.IsMatch(e.Text);
        }
        
        /// <summary>
        /// Clearing first leaves only panel 1 holding inputs, so values left in the other panels do
        /// not carry over into the next calculation.
        /// </summary>
        private void btnCalculate1_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.ClearValue1();
            this.CalculateResult1();
        }
        
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e) {
            System.Diagnostics.Process.Start("http://calculator-tools.example");
        }
        
        /// <summary>
        /// The error is shown only when both boxes are empty. If just one is empty, its parse below
        /// throws and that input becomes 0.
        /// </summary>
        private void CalculateResult1() {
            if ((string.IsNullOrEmpty(this.tbPercentage1.Text) 
                        && string.IsNullOrEmpty(this.tbTotal1.Text))) {
                this.SizeReverse();
                this.tblError1.Text = "Please fill the values!!";
                return;
            }
            ((System.Windows.Media.Animation.Storyboard)(this.Resources["ShowDock1"])).Begin(this);
            this.Size();
            decimal total = 0m;
            decimal percentage = 0m;
            decimal result = 0m;
            // Convert.ToDecimal uses the current culture, so the decimal separator follows the
            // system settings. Any parse failure gives 0 rather than an error message.
            try {
                percentage = System.Convert.ToDecimal(this.tbPercentage1.Text);
            }
            catch (System.Exception) {
                percentage = 0m;
            }
            try {
                total = System.Convert.ToDecimal(this.tbTotal1.Text);
            }
            catch (System.Exception) {
                total = 0m;
            }
            // Math.Round with two digits uses banker's rounding by default, so 2.345 shows as 2.34
            // and 2.355 shows as 2.36.
            result = System.Math.Round(this.Calculate1(percentage, total), 2);
            this.tblResult1.Text = result.ToString();
        }
        
        /// <summary>
        /// Divides by 100 before multiplying, so 20 percent of 150 gives 150 * 0.2 = 30. A decimal
        /// overflow is caught and returns 0.
        /// </summary>
        private decimal Calculate1(decimal percentage, decimal total) {
            decimal result = 0m;
            try {
                result = (total * (percentage / 100m));
            }
            catch (System.Exception) {
                result = 0m;
            }
            return result;
        }
        
        private void btnCalculate2_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.ClearValue2();
            this.CalculateResult2();
        }
        
        private void CalculateResult2() {
            if ((string.IsNullOrEmpty(this.tbTotal2.Text) 
                        && string.IsNullOrEmpty(this.tbResult2.Text))) {
                this.SizeReverse();
                this.tblError2.Text = "Please fill the values!!";
                return;
            }
            ((System.Windows.Media.Animation.Storyboard)(this.Resources["ShowDock2"])).Begin(this);
            this.Size();
            decimal total = 0m;
            decimal percentage = 0m;
            decimal result = 0m;
            try {
                result = System.Convert.ToDecimal(this.tbResult2.Text);
            }
            catch (System.Exception) {
                result = 0m;
            }
            try {
                total = System.Convert.ToDecimal(this.tbTotal2.Text);
            }
            catch (System.Exception) {
                total = 0m;
            }
            // The " %" suffix is added only here. Panels 1 and 3 show plain numbers.
            percentage = System.Math.Round(this.Calculate2(result, total), 2);
            this.tblPercentage2.Text = (percentage.ToString() + " %");
        }
        
        /// <summary>
        /// With result 30 and total 150 this gives 0.2 * 100 = 20. A total of 0 throws
        /// DivideByZeroException, which is caught, so the panel shows "0 %".
        /// </summary>
        private decimal Calculate2(decimal result, decimal total) {
            decimal percentage = 0m;
            try {
                percentage = ((result / total) 
                            * 100m);
            }
            catch (System.Exception) {
                percentage = 0m;
            }
            return percentage;
        }
        
        private void btnCalculate3_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.ClearValue3();
            this.CalculateResult3();
        }
        
        private void CalculateResult3() {
            if ((string.IsNullOrEmpty(this.tbPercentage3.Text) 
                        && string.IsNullOrEmpty(this.tbResult3.Text))) {
                this.SizeReverse();
                this.tblError3.Text = "Please fill the values!!";
                return;
            }
            ((System.Windows.Media.Animation.Storyboard)(this.Resources["ShowDock3"])).Begin(this);
            this.Size();
            decimal total = 0m;
            decimal percentage = 0m;
            decimal result = 0m;
            try {
                result = System.Convert.ToDecimal(this.tbResult3.Text);
            }
            catch (System.Exception) {
                result = 0m;
            }
            try {
                percentage = System.Convert.ToDecimal(this.tbPercentage3.Text);
            }
            catch (System.Exception) {
                percentage = 0m;
            }
            total = System.Math.Round(this.Calculate3(result, percentage), 2);
            this.tblTotal3.Text = total.ToString();
        }
        
        /// <summary>
        /// Works backwards from a part and its percentage: 30 at 20 percent gives 1.5 * 100 = 150.
        /// A percentage of 0 is caught and gives 0.
        /// </summary>
        private decimal Calculate3(decimal result, decimal percentage) {
            decimal total = 0m;
            try {
                total = ((result / percentage) 
                            * 100m);
            }
            catch (System.Exception) {
                total = 0m;
            }
            return total;
        }
        
        /// <summary>
        /// Empties the inputs and errors of panels 2 and 3 only. Their previous result text blocks
        /// are left as they are.
        /// </summary>
        private void ClearValue1() {
            this.tblError3.Text = "";
            this.tblError2.Text = "";
            this.tbPercentage3.Text = "";
            this.tbResult2.Text = "";
            this.tbResult3.Text = "";
            this.tbTotal2.Text = "";
        }
        
        private void ClearValue2() {
            this.tblError3.Text = "";
            this.tblError1.Text = "";
            this.tbPercentage3.Text = "";
            this.tbTotal1.Text = "";
            this.tbResult3.Text = "";
            this.tbPercentage1.Text = "";
        }
        
        private void ClearValue3() {
            this.tblError1.Text = "";
            this.tblError2.Text = "";
            this.tbPercentage1.Text = "";
            this.tbResult2.Text = "";
            this.tbTotal1.Text = "";
            this.tbTotal2.Text = "";
        }
        
        /// <summary>
        /// Star widths are relative, so col1 takes three quarters of the space and col2 takes one
        /// quarter.
        /// </summary>
        private void Size() {
            this.col1.Width = new System.Windows.GridLength(0.75, System.Windows.GridUnitType.Star);
            this.col2.Width = new System.Windows.GridLength(0.25, System.Windows.GridUnitType.Star);
        }
        
        /// <summary>
        /// A zero star weight collapses col2 completely, hiding the result area while col1 fills
        /// the whole width.
        /// </summary>
        private void SizeReverse() {
            this.col1.Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star);
            this.col2.Width = new System.Windows.GridLength(0, System.Windows.GridUnitType.Star);
        }
    }
}
