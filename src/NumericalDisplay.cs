/*
 * Each frame, draws the player's health as "current/max" with sprite digits. Values are read from
 * GameManager's player stats and split into digit characters recursively. Each digit goes into the
 * next slot of digitRef9, the slash sprite goes between the two numbers, and unused slots are
 * hidden. For example, 45 of 100 fills six slots ('4','5','/','1','0','0') and hides slots 6 to 8.
 */
using UnityEngine;
using UnityEngine.UI;
public class NumericalDisplay : MonoBehaviour
{
    public int currentHp=1;
    public int maxHp=100;
    /// <summary>
    /// Layout: indices 0 to 8 hold digits 1 to 9, index 9 holds zero, and index 10 holds the slash.
    /// </summary>
    public Sprite[] myNumbers;
    /// <summary>
    /// There must be at least as many slots as both numbers' digits plus one for the slash.
    /// </summary>
    public Image[] digitRef9;
    /// <summary>
    /// Upper bound for the slots hidden after drawing.
    /// </summary>
    int maxDigit = 9;
    /// <summary>
    /// Index of the next free slot; it is reset to 0 every frame.
    /// </summary>
    int next;
    public PlayerInput playerHealthData;
    // Use this for initialization
    void Start() {
      playerHealthData = GameManager.get().player;
      maxHp = playerHealthData.getStats().maxHealth;
      currentHp = playerHealthData.getStats().currentHealth;
    }
    // Update is called once per frame
    void Update()
    {
        UpdateHealthData();
        DisplayDigits();
    }

    void UpdateHealthData(){
      maxHp = playerHealthData.getStats().maxHealth;
      currentHp = playerHealthData.getStats().currentHealth;
    }
    /// <summary>
    /// Maps 1 to 9 onto myNumbers[digit-1] and 0 onto myNumbers[9]. A digit of 10 or more logs a
    /// warning and returns null.
    /// </summary>
    public Sprite DigitToGraphicRef(int digit)
    {
        if (digit == 0) { return myNumbers[9]; } //special case put zero at end.
        else if (digit >= 10)
        {
            Debug.Log("Warning.NumericalDisplay: Number cannot be greater than 9");
            return null;
        }
        else
        {
            return myNumbers[digit-1];
        }
    }

    /// <summary>
    /// The array is sized from the decimal string length. The recursion then fills it from the last
    /// index back, so the characters come out in reading order.
    /// </summary>
    public static char[] GetDigitsRecursive(int value)
    {
        int size = value.ToString().Length;
        return GetDigitsRecursiveAux(value, new char[size], size - 1);

    }
    private static char[] GetDigitsRecursiveAux(int value, char[] digits, int idx)
    {
        // For 407: index 2 gets '7', index 1 gets '0' from 40, index 0 gets '4', and then 4 <= 9
        // stops the recursion.
        digits[idx] = (char)((value % 10) + '0');

        if (value <= 9) { return digits; }
        else
        {
            return GetDigitsRecursiveAux(value / 10, digits, idx - 1);
        }

    }
    private void DisplayDigits()
    {
        next =0;
        char[] digits;
        // Non-positive current health is shown as a single 0.
        if (currentHp > 0) { digits = GetDigitsRecursive(currentHp); }
        else {
            digits = GetDigitsRecursive(0); 
        }
        
        foreach (char c in digits)
        {
            digitRef9[next].gameObject.SetActive(true);
            int setIntDigit = c - '0';
            digitRef9[next].sprite = DigitToGraphicRef(setIntDigit);


            next++; //very important to increment
        }

        
        // The slash always takes the slot straight after the current value.
        digitRef9[next].gameObject.SetActive(true);
        digitRef9[next].sprite = myNumbers[10]; //for now slash just be at end of list
        next++;


        digits = GetDigitsRecursive(maxHp);
        foreach (char c in digits)
        {
            digitRef9[next].gameObject.SetActive(true);
            int setIntDigit = c - '0';
            digitRef9[next].sprite = DigitToGraphicRef(setIntDigit);


            next++; //very important to increment
        }


        // Slots left from an earlier, longer display are hidden here.
        for (int i = next; i < maxDigit; i++)
        {
            digitRef9[i].gameObject.SetActive(false);
        }
    }
}
