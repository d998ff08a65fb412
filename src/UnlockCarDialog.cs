/*
 * Loads the dialog texture and two button skins once, and fixes the dialog's centred rectangle at
 * construction. While isShown is set, each OnGUI pass draws the dialog with Yes and No buttons
 * that raise the matching events. Show and Hide only flip that flag, so the owner must keep
 * calling OnGUI.
 */
using UnityEngine;
/// <summary>
/// Asks whether to unlock the shown car, drawn by its owner's OnGUI like the confirmation dialogs;
/// both events must have a handler before the dialog is shown.
/// </summary>
public class UnlockCarDialog
{
	public delegate void OnClickEvent();
	private GUISkin button_yes;
	private GUISkin button_no;
	private Texture2D dialog;
	public bool isShown;
	private Rect rect;
	public event UnlockCarDialog.OnClickEvent UnlockCar_Yes_OnClick;
	public event UnlockCarDialog.OnClickEvent UnlockCar_No_OnClick;
	public UnlockCarDialog()
	{
		this.dialog = (Texture2D)Resources.Load("Dialogs/Dialog_UnlockCar", typeof(Texture2D));
		this.button_yes = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Yes", typeof(GUISkin));
		this.button_no = (GUISkin)Resources.Load("GUISkins/Game Play/Button_No", typeof(GUISkin));
		// The rectangle is computed once, so a later screen size change doesn't move it; for
		// example, width 800 with a scaled dialog width of 400 gives x = 400 - 200 = 200.
		this.rect = new Rect(Screen.width / 2 - Utils.getX(this.dialog.width) / 2f, Screen.height / 2 - Utils.getY(this.dialog.height) / 2f, Utils.getX(this.dialog.width), Utils.getY(this.dialog.height));
	}
	public void Show()
	{
		this.isShown = true;
	}
	public void Hide()
	{
		this.isShown = false;
	}
	public void OnGUI()
	{
		GUI.depth = 1;
		if (this.isShown)
		{
			GUI.DrawTexture(this.rect, this.dialog);
			// GUI.Button draws with the current GUI.skin, so the skin is switched before each
			// button.
			GUI.skin = this.button_yes;
			// The button's size comes from its skin's active background texture and goes through
			// Utils.getX and getY, the same as the dialog.
			if (GUI.Button(new Rect(Utils.getX(220f), Utils.getY(280f), Utils.getX(this.button_yes.button.active.background.width), Utils.getY(this.button_yes.button.active.background.height)), string.Empty))
			{
				this.UnlockCar_Yes_OnClick();
			}
			GUI.skin = this.button_no;
			if (GUI.Button(new Rect(Utils.getX(440f), Utils.getY(280f), Utils.getX(this.button_no.button.active.background.width), Utils.getY(this.button_no.button.active.background.height)), string.Empty))
			{
				this.UnlockCar_No_OnClick();
			}
		}
	}
}
