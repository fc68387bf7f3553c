/*
 * Fills resultText with a random percent from 0 to 100, since the int Range excludes 101, or
 * empties it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultGeneratorScript : MonoBehaviour {
    public Text resultText;

    public void GenerateResult()
    {
        resultText.text = Random.Range(0, 101) + "%";
    }

    public void ClearResult()
    {
        resultText.text = "";
    }
}
