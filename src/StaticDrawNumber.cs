using UnityEngine;
using System.Collections.Generic;

//This class ofers the ability to draw sprites in each level.
//Takes a long number to display
internal class StaticDrawNumber : MonoBehaviour {


    //Here i enter a number, I want to know if the number is negetive or not, then i take the numbers and get each number and draw it.
    public static void DrawNumebr(long _num, Vector2 _position)
    {
        // Draws a number as digit textures loaded from Resources "Numbers/0" to "Numbers/9", with
        // "Numbers/N" as the minus sign.
        bool isNegative = false;

        // Zero is handled apart because the digit loops below produce no digits for it.
        if(_num == 0)
        {
            Texture2D zero = Resources.Load("Numbers/" + 0) as Texture2D;
            GUI.DrawTexture(new Rect(_position.x, _position.y, zero.width, zero.height), zero);
            return;
        }

        //All numbers in order saved here.
        List<long> digits = new List<long>();

        // Digits come out least significant first, so the list is reversed; 305 gives 5, 0, 3 and
        // then 3, 0, 5.
        if (_num > 0 && !isNegative)
        {
            while (_num > 0)
            {
                digits.Add(_num % 10);
                _num /= 10;
            }
            digits.Reverse();
        }

        // Reached with the original value only when it was negative, since the positive branch
        // leaves _num at 0.
        if(_num < 0)
        {
            isNegative = true;
        }
        
        if(isNegative)
        {
            _num = -_num;

            while (_num > 0)
            {
                digits.Add(_num % 10);
                _num /= 10;
            }
            digits.Reverse();
        }

        int negativeOffset = 0;

        //Draw numbers.
        for (int i = 0; i < digits.Count; i++)
        {
            if(isNegative)
            {
                Texture2D minus = Resources.Load("Numbers/" + "N") as Texture2D;
                GUI.DrawTexture(new Rect(_position.x, _position.y, minus.width, minus.height), minus);
                negativeOffset = minus.width;
            }

            Texture2D texNum = Resources.Load("Numbers/" + digits[i]) as Texture2D;
            // Each digit steps by half its texture width plus 7 pixels, so digits overlap; the
            // minus sign width shifts all digits right.
            GUI.DrawTexture(new Rect(_position.x + ((texNum.width / 2) * i + i * 7 + negativeOffset), _position.y, texNum.width, texNum.height), texNum);
        }
    }//End of draw number.


    /// <summary>
    /// Same as DrawNumebr for int, but tints the minus sign red.
    /// </summary>
    public static void DrawNumebrNegitiveSupport(int _num, Vector2 _position)
    {
        bool isNegative = false;

        if (_num == 0)
        {
            Texture2D zero = Resources.Load("Numbers/" + 0) as Texture2D;
            GUI.DrawTexture(new Rect(_position.x, _position.y, zero.width, zero.height), zero);
            return;
        }

        //All numbers in order saved here.
        List<int> digits = new List<int>();

        if (_num > 0 && !isNegative)
        {
            while (_num > 0)
            {
                digits.Add(_num % 10);
                _num /= 10;
            }
            digits.Reverse();
        }

        if (_num < 0)
        {
            isNegative = true;
        }

        if (isNegative)
        {
            _num = -_num;

            while (_num > 0)
            {
                digits.Add(_num % 10);
                _num /= 10;
            }
            digits.Reverse();
        }

        int negativeOffset = 0;

        //Draw numbers.
        for (int i = 0; i < digits.Count; i++)
        {
            if (isNegative)
            {
                Texture2D minus = Resources.Load("Numbers/" + "N") as Texture2D;
                // The red tint stays on for the digits drawn after it, until reset to white at the
                // end.
                GUI.color = Color.red;
                GUI.DrawTexture(new Rect(_position.x, _position.y, minus.width, minus.height), minus);
                negativeOffset = minus.width;
            }

            Texture2D texNum = Resources.Load("Numbers/" + digits[i]) as Texture2D;
            GUI.DrawTexture(new Rect(_position.x + ((texNum.width / 2) * i + i * 7 + negativeOffset), _position.y, texNum.width, texNum.height), texNum);
        }

        GUI.color = Color.white;
    }//End of draw number.


} //End of script.
