/*
 * Window component: Hide takes it off the open list at once and deactivates its object only after
 * the delay.
 */
using UnityEngine;

public class Window : MonoBehaviour
{
  public LaikaBoss.WindowType type;

  public void Hide(float delay = 0.3f)
  {
    LaikaBoss.Windows.open.Remove(this);
    Invoke("Deactivate", delay);
  }

  void Deactivate()
  {
    gameObject.SetActive(false);
  }
}
