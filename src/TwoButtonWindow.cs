/*
 * Opens a window, takes its TwoButtonWindow component, fills the caption, body and both button
 * labels, and stores separate OK and cancel callbacks that the click handlers invoke later. The
 * short overload supplies localized OK and Cancel labels and leaves cancel without a callback.
 */
using UnityEngine;

using System;

using LaikaBoss;

public class TwoButtonWindow : MonoBehaviour
{
  public UILabel caption;
  public UILabel text;
  public UILabel okButton;
  public UILabel cancelButton;
  public UITexture avaTexture;

  private Action okButtonAction;
  private Action cancelButtonAction;

  public static Window Show(string caption, string text, System.Action okAction, Texture texture = null)
  {
    return Show(caption, text, Localization.Get("OkKey"), Localization.Get("CancelKey"), okAction, null, texture);
  }

  public static Window Show(string caption, string text, string okButton, string cancelButton, System.Action okAction = null, 
    System.Action cancelAction = null, Texture texture = null)
  {
    var window = Windows.Show(WindowType.OkWindow);
    var twoButtonWindow = window.GetComponent<TwoButtonWindow>();
    // Both callbacks are assigned on every call, including null, so earlier ones on this component
    // are replaced.
    twoButtonWindow.okButtonAction = okAction;
    twoButtonWindow.cancelButtonAction = cancelAction;

    twoButtonWindow.caption.text = caption;
    twoButtonWindow.text.text = text;
    twoButtonWindow.okButton.text = okButton;
    twoButtonWindow.cancelButton.text = cancelButton;

    // A null texture keeps the current picture.
    if(texture != null)
    {
      twoButtonWindow.avaTexture.mainTexture = texture;
    }

    return window;
  
  }

  public void OkButtonClicked()
  {
    okButtonAction.CallCallback();
  }

  public void CancelButtonClicked()
  {
    cancelButtonAction.CallCallback();
  }

}
