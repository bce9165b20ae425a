using System;
using System.Globalization;
using Android.App;
using Android.OS;
using App.Droid.Utils;

namespace App.Droid.Fragments
{
    /// <summary>
    /// Shown before a GNSS measurement: the antenna height of the receiver series in use. OK closes it with
    /// closeId, on which the caller starts the measurement; Cancel measures nothing.
    /// </summary>
    public class AntennaFragment : DialogFragment
    {
        public int closeId;

        public event Action<int> OnClose;

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            AlertDialog dialog = new AlertDialog.Builder(Activity).SetTitle(Resource.String.antenna_height)
                .SetPositiveButton(Android.Resource.String.Ok, (sender, e) => OnClose?.Invoke(closeId))
                .SetNegativeButton(Android.Resource.String.Cancel, null).Create();
            double height = PlateauService.antennaService.GetAntenna(PlateauService.instrumentService.CurrentInstrumentSerie).antenna.AntennaHeight;
            dialog.SetMessage(height.ToString("0.000", CultureInfo.InvariantCulture) + " m");
            return dialog;
        }
    }
}
