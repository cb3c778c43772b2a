/*
 * Opens one of several fixed web pages inside the page's embedded browser control. Each button
 * handler holds its own absolute address, makes webBrowser1 visible, then starts navigation, so
 * the page loads in place and the user stays in the app. All handlers share that one browser
 * control, so each click replaces whatever page it was showing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
namespace Hong_Kong_Directory
{
    public partial class minibus : PhoneApplicationPage
    {
        public minibus()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.i-busnet.com/minibus/hkisland";
            webBrowser1.Visibility = Visibility.Visible;
            // The address is absolute, so the Uri constructor needs no UriKind; navigation starts
            // only after the control has been made visible.
            this.webBrowser1.Navigate(new Uri(url));
        }
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.i-busnet.com/minibus/kln";
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }
        /// <summary>
        /// Button numbers do not follow the address order: button3 opens the second address and
        /// button2 the third, so the XAML wiring decides which button shows which page.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.i-busnet.com/minibus/nt";
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.i-busnet.com/overnight.php";
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.i-busnet.com/minibus/minibus_red/hkisland_index.php";
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }

        private void button7_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.i-busnet.com/minibus/minibus_red/kln_index.php";
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }
        private void button6_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.i-busnet.com/minibus/minibus_red/nt_index.php";
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }
        private void button8_Click(object sender, RoutedEventArgs e)
        {
            // This address differs from button4's only by its trailing slash.
            string url = "http://www.i-busnet.com/overnight.php/";
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }
    }
}
