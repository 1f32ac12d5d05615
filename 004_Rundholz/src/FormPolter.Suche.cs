using System;
using Sense;

namespace Rundholz
{
	public partial class FormPolter : FormDb
	{
		/// <summary>
		/// Magnifier at the selection field: type a search text on the alpha keyboard; Enter then filters the
		/// selection list (FormPolter.Speichern.cs btEnter_Click, bSucheMode).
		/// </summary>
		private void btSucheAuswahl_Click(object sender, EventArgs e)
		{
			if (presetField == null)
				return;
			bSucheMode = true;
			btSucheAuswahl.Visible = false;
			presetField.Keyboard = Globals.theApp.keyboards.keyb_alpha;
			SetKeyboard(presetField.Keyboard);
			presetField.SetValue((string)null);
		}
	}
}
