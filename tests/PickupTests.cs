/*
 * Tests what touching each pickup in Town does: walking the player into gold or a spell book
 * changes the stored gold or spells, updates the HUD and floating note, and removes the pickup.
 * Other tests build a PlayerInventory or a SpellDisplay in an otherwise empty scene and call their
 * methods directly. Note() is looked up again on each call, so every assertion reads the note
 * present at that moment.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickupTests
{
    static TextMovementM2 Note() => GameWorldHud.get().GetComponentInChildren<TextMovementM2>();

    [Fact]
    public void WalkingIntoGoldAddsItsValue()
    {
        PlayerInput p = Play.Town();
        // The reference is taken before the walk; Unity's overloaded == makes it compare equal to
        // null once the object is destroyed, which the last assertion checks.
        GameObject gold = GameObject.Find("GoldPickup");
        Play.Walk(1, 0, 5);
        Play.Frames(1);
        // The note reads +25, so gold went from 100 to 125.
        Assert.Equal("125", Scenes.gold.text);
        Assert.True(GameObject.Find("Coin").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("+25 gold", Note().GetComponent<Text>().text);
        // The note is attached to the player's transform.
        Assert.Same(p.transform, Note().gameWorldRef);
        Assert.True(gold == null);
    }

    [Fact]
    public void CanSpendOnlyIfSomeGoldRemainsAndNothingClamps()
    {
        PlayerInventory i = Scenes.Add<PlayerInventory>(Scenes.Obj("P"));
        // CanSpend(n) holds only while n is below the gold: 99 < 100 passes, 100 does not.
        Assert.True(i.CanSpend(99));
        Assert.False(i.CanSpend(100));
        i.SubtractGold(150);
        // 100 - 150 = -50: SubtractGold does not stop at zero.
        Assert.Equal(-50, i.gold);
    }

    [Fact]
    public void WalkingIntoTheSpellBookAddsItsSpell()
    {
        PlayerInput p = Play.Town();
        GameObject book = GameObject.Find("SpellBook");
        // The spell is read before the walk, because the book is destroyed afterwards.
        Spell s = book.GetComponent<InventoryPowerup>().newSpell;
        Play.Walk(0, 1, 5);
        // The list holds exactly this spell, so the player starts with none.
        Assert.Equal(new[] { s }, p.GetComponent<CombatController>().spellBook.spells);
        Assert.Equal("+Fireball", Note().GetComponent<Text>().text);
        Assert.Equal("Fireball", SpellDisplay.Get().mainSpell_guiText.text);
        Assert.Same(s.icon, SpellDisplay.Get().mainSpell_guiImage.sprite);
        Assert.True(book == null);
    }

    [Fact]
    public void ASpellAlreadyOwnedIsNotAddedTwice()
    {
        PlayerInput p = Play.Town();
        GameObject book = GameObject.Find("SpellBook");
        List<Spell> owned = p.GetComponent<CombatController>().spellBook.spells;
        // The same Spell instance is added in advance, so the pickup counts it as already owned.
        owned.Add(book.GetComponent<InventoryPowerup>().newSpell);
        Play.Walk(0, 1, 5);
        Assert.Single(owned);
        Assert.Equal("I have this spell already.", Note().GetComponent<Text>().text);
        Assert.True(book == null);
    }

    [Fact]
    public void SpellDisplaySwitchesItsLastAndNextSlots()
    {
        Host.Reset();
        SpellDisplay d = null;
        Host.Build(() =>
        {
            GameObject go = Scenes.Obj("Spell");
            T Slot<T>() where T : Component, new() => Scenes.Add<T>(Scenes.Obj("Slot", 0, 0, go.transform));
            // The root Image and a Text child exist before SpellDisplay is added; its four last
            // and next slots are assigned in the setup callback.
            Scenes.Add<Image>(go);
            Slot<Text>();
            d = Scenes.Add<SpellDisplay>(go, s =>
            {
                s.lastSpell_guiImage = Slot<Image>(); s.lastSpell_guiText = Slot<Text>();
                s.nextSpell_guiImage = Slot<Image>(); s.nextSpell_guiText = Slot<Text>();
            });
        });
        Play.Frames(1);
        Sprite a = new Sprite(), b = new Sprite();
        d.UpdateSpellGuiLast("Ice", a);
        d.UpdateSpellGuiNext("Bolt", b);
        Assert.Equal(("Ice", a, "Bolt", b), (d.lastSpell_guiText.text, d.lastSpell_guiImage.sprite, d.nextSpell_guiText.text, d.nextSpell_guiImage.sprite));
        // Reports activeSelf in the order last image, last text, next image, next text.
        bool[] On() => new[] { d.lastSpell_guiImage.gameObject.activeSelf, d.lastSpell_guiText.gameObject.activeSelf, d.nextSpell_guiImage.gameObject.activeSelf, d.nextSpell_guiText.gameObject.activeSelf };
        d.LastSpellOff();
        Assert.Equal(new[] { false, false, true, true }, On());
        d.NextSpellOff();
        d.LastSpellOn();
        // Each slot pair switches on and off independently of the other.
        Assert.Equal(new[] { true, true, false, false }, On());
        d.NextSpellOn();
        Assert.Equal(new[] { true, true, true, true }, On());
    }
}
