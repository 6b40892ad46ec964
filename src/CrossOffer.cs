/*
 * Holds a cross-promoted offer's name, image, per-language descriptions and link target, built
 * from a dictionary, with a call that opens the link.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Main data model for a cross promoted offering.
/// </summary>
public class CrossOffer : SerializableClass
{
	public string   name;
	string 			description;
	string 			description_ru;
	string 			description_zn;
	string 			description_pt;

	string 			bundle;

	public string Description {
		get {
			// Returns the text for the device's system language when it is Russian, Chinese or
			// Portuguese and that text is non-empty; a Russian device with an empty description_ru
			// gets the default description.
			if (Application.systemLanguage == SystemLanguage.Russian && !string.IsNullOrEmpty(this.description_ru))
			{
				return this.description_ru;
			}
			else if (Application.systemLanguage == SystemLanguage.Chinese && !string.IsNullOrEmpty(this.description_zn))
			{
				return this.description_zn;
			}
			else if (Application.systemLanguage == SystemLanguage.Portuguese && !string.IsNullOrEmpty(this.description_pt))
			{
				return this.description_pt;
			}
			else
				return this.description;
		}
	}

	public string   image;

	public CrossOffer(Dictionary<string, object> data)
	{
		Load(data);
	}

	public void OpenLink() {
		// The bundle string is used as the URL.
		Application.OpenURL(bundle);
	}
}
