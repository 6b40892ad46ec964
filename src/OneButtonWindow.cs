/*
 * Opens the OK window, fills its caption, body and button labels, and stores a callback that
 * OkButtonClicked invokes later. The short overload uses the localized OK label and no callback.
 */
using UnityEngine;
using System;

using LaikaBoss;

public class OneButtonWindow : MonoBehaviour
{
  public UILabel caption;
  public UILabel text;
  public UILabel okButton;
  public UITexture avaTexture;

  private Action okButtonAction;

  public static Window Show(string caption, string text, Texture texture = null)
  {
    return Show(caption, text, Localization.Get("OkKey"), null, texture);
  }

  public static Window Show(string caption, string text, string okButton, System.Action okAction = null, Texture texture = null)
  {
    var window = Windows.Show(WindowType.OkWindow);
    var oneButtonWindow = window.GetComponent<OneButtonWindow>();
    // Assigned on every call, including null, so any earlier callback on this component is
    // replaced.
    oneButtonWindow.okButtonAction = okAction;

    oneButtonWindow.caption.text = caption;
    oneButtonWindow.text.text = text;
    oneButtonWindow.okButton.text = okButton;

    // A null texture leaves the window's current picture in place.
    if(texture != null)
    {
      oneButtonWindow.avaTexture.mainTexture = texture;
    }

    return window;
  }

  public void OkButtonClicked()
  {
    okButtonAction.CallCallback();
  }

}
