using UnityEngine;



public class FloatShow : MonoBehaviour

{

    // Use this for initialization
    
    private void Start ()
    {

    }

    /// <summary>
    /// Whole values print without decimals (3 gives "3"). Others use "N2", which rounds to two
    /// places and adds culture group separators (1234.5 gives "1,234.50").
    /// </summary>
    string GetN2(float value)

    {

        // This is true only when the float has no fractional part and fits in an int.
        if((int)value == value)

        {

            return value.ToString();

        }

        else

        {

            return value.ToString("N2");

        }

    }

    
	// Update is called once per frame
	
	void Update ()
    {

    }
}
