/*
 * Runs the button handlers of a window that turns typed numbers into equity percentages, odds
 * ratios, implied odds and big-blind counts. Each handler validates its text boxes with IsCorrect,
 * shows the warning from AlertNoRemplie if any of them fails, and otherwise parses them through
 * poinToVirgule so that validation and parsing read the text the same way. The equity handler
 * writes P, and the odds handler writes Eqq and bbacall; CalculerImplied_Click reads these three
 * boxes, so those two calculations must run first, or the user must fill the boxes by hand. The
 * radio button and checkbox handlers switch which input controls are visible, and Button_Click
 * clears the inputs and results.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IMPLIED
{
    class Window2
    {
        public Window2()
        {
        }
    }

    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// La méthode qui initialise l'affichage en coordination avec le XAML
        /// </summary>
        public MainWindow()
        {
            // Creates the named XAML controls that every handler below uses, so it has to run
            // before any event can fire.
            InitializeComponent();
            
        }

        private void AlertNoRemplie()
        {
           
            // The handler that calls this returns without writing a new result, so earlier results
            // stay on screen.
            MessageBox.Show("Une donnée n'est pas correctement remplie.", "EzOdds", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.No);
        }
        private bool IsCorrect(string val)
        {
            double n;
            // Only whether parsing succeeds matters here; the parsed value is thrown away and
            // parsed again by the caller.
            return Double.TryParse(poinToVirgule(val), out n);
        }

        private string poinToVirgule(string val)
        {
            // With a culture that uses a comma, "2.5" becomes "2,5" before parsing; with a culture
            // that uses a dot, the text is unchanged.
            return val.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        private void calculEquity_Click(object sender, RoutedEventArgs e)
        {
            if(!IsCorrect(NumberOut.Text))
            {
                AlertNoRemplie();
                
            }
            else
            {
                // Stays 0 if neither s1 nor s2 is checked, and then the equity comes out as 0.
                int compt_sb = 0;
                double outs = double.Parse(poinToVirgule(NumberOut.Text));
                
                if (s1.IsChecked == true)
                {
                    compt_sb = 1;
                }
                else if (s2.IsChecked == true)
                {
                    compt_sb = 2;
                }
                
                // Example: 9 outs with s1 checked gives 2.05 × 1 × 9 = 18.45%, and with s2 checked
                // it gives 36.9%.
                double equite = Math.Round(2.05 * compt_sb * outs, 3);
                // Turns the equity into an odds-against ratio: 1 / 0.1845 − 1 = 4.42.
                // CalculerImplied_Click reads this ratio back from P.
                double cote = Math.Round(1 / ((equite / 100)) - 1, 3);
                

                ResultEquite.Text = equite.ToString() + "%";
                P.Text = cote.ToString();
            }
            
           
        }

        private void calculodds_Click(object sender, RoutedEventArgs e)
        {
            if (!IsCorrect(pot.Text) || !IsCorrect(misetofollow.Text) ) {
                AlertNoRemplie();
            }
            else
            {
                double montant_pot = double.Parse(poinToVirgule(pot.Text));
                double mise = double.Parse(poinToVirgule(misetofollow.Text));
                // The call's share of the final pot: a pot of 100 and a call of 25 give 1 / (1 +
                // 4) × 100 = 20%.
                double equite = Math.Round(1.0 / (1.0 + (montant_pot / mise)) * 100.0, 3);






                // Written before the rake inputs are checked, so bbacall is updated even when the
                // rake branch shows a warning.
                bbacall.Text = mise.ToString();
                
                if (activerrake.IsChecked == true)
                {
                    if (!IsCorrect(poinToVirgule(captb.Text)) || !IsCorrect(poinToVirgule(raketb.Text)))
                    {
                        AlertNoRemplie();
                    }
                    else
                    {
                        double tot_rake = 0;
                        double cap = double.Parse(poinToVirgule(captb.Text));
                        double percent_rake = double.Parse(poinToVirgule(raketb.Text));
                        

                        // The pot after the call: 100 + 25 = 125.
                        tot_rake = montant_pot + mise;

                        // Compares the rake amount with the cap. For example, 5% of 125 is 6.25,
                        // which is more than a cap of 3.
                        if ((tot_rake * percent_rake / 100) > cap)
                        {
                            // The effective rake percentage when the cap applies: 3 / 125 × 100 =
                            // 2.4.
                            double totalrake = Math.Round((cap / tot_rake) * 100, 3);

                            // Raises the equity by that percentage of itself: 20 + 20 × 2.4 / 100
                            // = 20.48, which gives odds of 100 / 20.48 − 1 = 3.883.
                            equite = equite + (Math.Round(totalrake * equite / 100, 3));
                            double CalculODDS = Math.Round(100.0 / equite - 1, 3);
                            resultodds.Content = equite.ToString() + "%";
                            Eqq.Text = CalculODDS.ToString();
                        }
                        else
                        {
                            // Uncapped case, with a 5% rake: 20 + 1 = 21, which gives odds of 100
                            // / 21 − 1 = 3.762.
                            equite = equite + (Math.Round(percent_rake * equite / 100, 3));
                            double CalculODDS = Math.Round(100.0 / equite - 1, 3);
                            resultodds.Content = equite.ToString() + "%";
                            Eqq.Text = CalculODDS.ToString();
                        }
                    }
                    
                }
                else
                {
                    // Pot divided by call (100 / 25 = 4) is the same as 100 / equity − 1 for 20%,
                    // so this branch matches the rake formula when the rake is zero.
                    double cote = Math.Round(montant_pot / mise, 3);
                    resultodds.Content = equite.ToString() + "%";
                    Eqq.Text = cote.ToString();
                }
            }
            
 


        }

        private void CalculerImplied_Click(object sender, RoutedEventArgs e)
        {
            if (!(IsCorrect(P.Text) && IsCorrect(Eqq.Text)) || (!IsCorrect(bbacall.Text)))
            {
                AlertNoRemplie();
            }
            else
            {
                // (odds needed − odds offered) × call amount. Example: (4.42 − 4) × 25 = 10.5.
                double value = Math.Round((double.Parse(poinToVirgule(P.Text)) - double.Parse(poinToVirgule(Eqq.Text))) * double.Parse(poinToVirgule(bbacall.Text)), 3);


                // A difference of zero or less means the offered odds already cover the needed
                // odds, so no implied amount is shown.
                if (value > 0)
                {
                    result_implied.Content = "Cote implicite : " + value.ToString() + "bb";
                }
                else
                {
                    result_implied.Content = "Call ev+";
                }
            }
            
            
            
        }

        private void convert_Click(object sender, RoutedEventArgs e)
        {
            if (!IsCorrect(bbb.Text))
            {
                AlertNoRemplie();
            }
            else
            {
                double value = double.Parse(poinToVirgule(bbb.Text));
                double limiteval = 0;

                // Indexes 0 to 6 map to 2, 4, 5, 10, 25, 50 and 100. Any other index leaves
                // limiteval at 0.
                if (limite.SelectedIndex == 0)
                {
                    limiteval = 2;
                }
                else if (limite.SelectedIndex == 1)
                {
                    limiteval = 4;
                }
                else if (limite.SelectedIndex == 2)
                {
                    limiteval = 5;
                }
                else if (limite.SelectedIndex == 3)
                {
                    limiteval = 10;
                }
                else if (limite.SelectedIndex == 4)
                {
                    limiteval = 25;
                }
                else if (limite.SelectedIndex == 5)
                {
                    limiteval = 50;
                }
                else if (limite.SelectedIndex == 6)
                {
                    limiteval = 100;
                }
                // Divides the amount by limiteval / 100. Example: 50 with index 3 gives 50 / 0.1 =
                // 500 bb.
                resultbb.Content = (value / (limiteval / 100)).ToString() + " bb";
            }
            
        }

       

        /// <summary>
        /// Shows the preset-list conversion controls and hides the custom ones.
        /// RadioButton_Checked_1 does the reverse, so only one set is visible at a time.
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            
            limite.Visibility = Visibility.Visible;
            bbb.Visibility = Visibility.Visible;
            convert.Visibility = Visibility.Visible;
            resultbb.Visibility = Visibility.Visible;
            euros.Visibility = Visibility.Visible;

            persoconvert.Visibility = Visibility.Hidden;
            persolabelnombre.Visibility = Visibility.Hidden;
            persolabelresult.Visibility = Visibility.Hidden;
            persolabeltaille.Visibility = Visibility.Hidden;
            persoTextboxNombre.Visibility = Visibility.Hidden;
            persoTextboxTaille.Visibility = Visibility.Hidden;

        }

        private void RadioButton_Checked_1(object sender, RoutedEventArgs e)
        {

            limite.Visibility = Visibility.Hidden;
            bbb.Visibility = Visibility.Hidden;
            convert.Visibility = Visibility.Hidden;
            resultbb.Visibility = Visibility.Hidden;
            euros.Visibility = Visibility.Hidden;

            persoconvert.Visibility = Visibility.Visible;
            persolabelnombre.Visibility = Visibility.Visible;
            persolabelresult.Visibility = Visibility.Visible;
            persolabeltaille.Visibility = Visibility.Visible;
            persoTextboxNombre.Visibility = Visibility.Visible;
            persoTextboxTaille.Visibility = Visibility.Visible;
        }

        private void persoconvert_Click(object sender, RoutedEventArgs e)
        {
            if (!(IsCorrect(persoTextboxNombre.Text) && IsCorrect(persoTextboxTaille.Text)))
            {
                AlertNoRemplie();
            }
            else
            {
                double value = double.Parse(poinToVirgule(persoTextboxTaille.Text));
                double montant = double.Parse(poinToVirgule(persoTextboxNombre.Text));
                // The amount divided by the size typed by the user. Example: 30 / 0.5 = 60 bb.
                double total = Math.Round(montant / value, 3);
                persolabelresult.Content = total.ToString() + " bb";

            }
            
        }



        /// <summary>
        /// Clears the calculation inputs and results. The rake and cap boxes, the checkbox and the
        /// radio buttons keep their state.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            { 
                NumberOut.Text = "";
                misetofollow.Text = "";
                pot.Text = "";
                P.Text = "";
                Eqq.Text = "";
                bbacall.Text = "";
                persoTextboxNombre.Text = "";
                persoTextboxTaille.Text = "";
                bbb.Text = "";

                resultbb.Content = "";
                ResultEquite.Text = "";
                resultodds.Content = "";
                result_implied.Content = "";
                persolabelresult.Content = "";

            }
        }

        /// <summary>
        /// Enables and shows the rake and cap inputs that calculodds_Click reads only while
        /// activerrake is checked.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            raketb.IsEnabled = true;
            captb.IsEnabled = true;
            raketb.Background = Brushes.GreenYellow;
            captb.Background = Brushes.GreenYellow;
            raketb.Visibility = Visibility.Visible;
            captb.Visibility = Visibility.Visible;
            capbbtext.Visibility = Visibility.Visible;
            raketext.Visibility = Visibility.Visible;

            
        }

        /// <summary>
        /// Disables and hides the inputs but keeps their text and background, so the earlier values
        /// come back when the box is checked again.
        /// </summary>
        private void activerrake_Unchecked(object sender, RoutedEventArgs e)
        {
            raketb.IsEnabled = false;
            captb.IsEnabled = false;
            raketb.Visibility = Visibility.Hidden;
            captb.Visibility = Visibility.Hidden;
            capbbtext.Visibility = Visibility.Hidden;
            raketext.Visibility = Visibility.Hidden;

        }

        private void Window_Closed(object sender, EventArgs e)
        {
           
            MessageBox.Show("Etes-vous sur de fermer l'application? ", "EzOdds", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.No);
        }

       
    }
}
