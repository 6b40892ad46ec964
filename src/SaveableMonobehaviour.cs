/*
 * Component base with a changed flag that MarkAsChanged sets and nothing here clears.
 */
using UnityEngine;

public class SaveableMonobehaviour : MonoBehaviour
{
  public bool IsChanged { get; private set; }

  public void MarkAsChanged()
  {
    IsChanged = true;
  }
}
