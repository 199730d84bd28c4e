/*
 * Lists the connected operators as buttons and lets the user switch to one or add another through
 * the login page.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace PlatformContainer;

public partial class OperatoriPage : ContentPage
{
    public OperatoriPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // The grid is rebuilt on every appearance, so it is cleared first; otherwise the buttons
        // would pile up.
        OperatoriGrid.Children.Clear();
        int row = 0, col = 0;

        foreach (var operatore in Helper.OperatoriConnessi)
        {
            var button = new Button
            {
                Text = operatore.Username,
                FontSize = 25,
                BackgroundColor = Colors.White,
                TextColor = Colors.Black,
                BorderWidth = 2,
                BorderColor = Color.FromArgb("#026891"),
                FontFamily = "BarlowRegular",
                ImageSource = "worker.png",
                HeightRequest = 100,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(5)
            };

            // Evento di click 
            button.Clicked += (s, e) => OnButtonClicked(operatore.Username);

            OperatoriGrid.Add(button, col, row);

            // Fills three columns per row: with five operators the buttons land at (col,row)
            // (0,0), (1,0), (2,0), (0,1), (1,1).
            col++;
            if (col >= 3) { col = 0; row++; }
        }

    }

    private  void OnButtonClicked(object operatore)
    {

        // Picks the first operator with that username, or null if none matches, then loads the
        // platform.
        Helper.OperatoreAttuale = Helper.OperatoriConnessi.FirstOrDefault(x => x.Username == operatore.ToString());
        Helper.CaricaPlatform();
    }

  
    private void AggiungiOperatoreBottone_Clicked(object sender, EventArgs e)
    {
        // The navigation starts without being awaited; startTimer=false is passed to the login
        // page as a query parameter.
        Shell.Current.GoToAsync($"LoginPage?startTimer=false");
    }


}
