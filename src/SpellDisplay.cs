/*
 * Singleton GUI for the spell selector. It shows the main spell and the spells before and after
 * it, each as an icon and a label. Callers reach it through Get and push the sprite and name for
 * each slot. The previous and next slots can be shown or hidden separately.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpellDisplay : MonoBehaviour {

    public Image mainSpell_guiImage;
    public Text mainSpell_guiText;
	public Image lastSpell_guiImage;
    public Text lastSpell_guiText;
	public Image nextSpell_guiImage;
    public Text nextSpell_guiText;

    /// <summary>
    /// Set in Start, so Get returns null before this object has started.
    /// </summary>
    private static SpellDisplay ins;

	// Use this for initialization
	void Start () {
        ins = this;
        // Start replaces whatever main image and text were set in the inspector with this object's
        // own Image and the first Text found on it or its children.
        mainSpell_guiImage = GetComponent<Image>();
        mainSpell_guiText = GetComponentInChildren<Text>();
	}

	// Update is called once per frame
	void Update () {

	}
    public static SpellDisplay Get() {
        return ins;
    }

    /// <summary>
    /// Updates only the main slot; the previous and next slots have their own setters below.
    /// </summary>
    public void UpdateSpellGui(string spellName, Sprite image) {
        mainSpell_guiImage.sprite = image;
        mainSpell_guiText.text = spellName;
    }
	/// <summary>
	/// The previous-spell slot uses the references set in the inspector.
	/// </summary>
	public void UpdateSpellGuiLast(string spellName, Sprite image)
	{
		lastSpell_guiImage.sprite = image;
		lastSpell_guiText.text = spellName;
	}
	public void UpdateSpellGuiNext(string spellName, Sprite image)
	{
		nextSpell_guiImage.sprite = image;
		nextSpell_guiText.text = spellName;
	}

	/// <summary>
	/// The icon and the label are shown or hidden together, so one never appears without the other.
	/// </summary>
	public void LastSpellOn()
	{
		lastSpell_guiImage.gameObject.SetActive(true);
		lastSpell_guiText.gameObject.SetActive(true);
	}
	public void LastSpellOff()
	{
		lastSpell_guiImage.gameObject.SetActive(false);
		lastSpell_guiText.gameObject.SetActive(false);
	}
	public void NextSpellOn()
	{
		nextSpell_guiImage.gameObject.SetActive(true);
		nextSpell_guiText.gameObject.SetActive(true);
	}
	public void NextSpellOff()
	{
		nextSpell_guiImage.gameObject.SetActive(false);
		nextSpell_guiText.gameObject.SetActive(false);
	}



}
