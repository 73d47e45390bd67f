using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>The game's texts in each language.</summary>
public class LanguageManager : PropertiesCache
{
  #region INSPECTOR SERIALIZABLE DATA STUFF

  /// <summary>The text of a key in a language.</summary>
  [Serializable]
  private class Translation
  {
    [SerializeField] string language;
    [SerializeField] string key;
    [SerializeField] string text;

    public string Language { get { return this.language; } }
    public string Key { get { return this.key; } }
    public string Text { get { return this.text; } }
  }

  [SerializeField] string currentLanguage = "EN";
  [SerializeField] List<Translation> translations = new List<Translation>();

  #endregion

  /// <summary>Singleton, image of the class instance.</summary>
  public static LanguageManager Instance { get; private set; }

  /// <summary>The key's text in the current language; a key without one is shown as it is.</summary>
  public string GetFinalTextForCurrentLanguage(string key)
  {
    foreach (Translation translation in this.translations)
    {
      if (translation.Language == this.currentLanguage && translation.Key == key)
      {
        return translation.Text;
      }
    }
    return key;
  }

  protected override void Awake()
  {
    base.Awake();
    LanguageManager.Instance = this;
  }
}
