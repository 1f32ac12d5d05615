using System;
using Sense;

namespace Rundholz
{
	public partial class FormPolter : FormDb
	{
		/// <summary>
		/// Lupe am Auswahlfeld: Suchtext mit der Alpha-Tastatur eingeben; Enter filtert dann die
		/// Auswahlliste (FormPolter.2.cs btEnter_Click, bSucheMode).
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
