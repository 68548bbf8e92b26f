using UnityEngine;
using UnityEngine.UI;

public class HealthBarResources : MonoBehaviour {
    public GameObject bar;
    public Image ind;

    public float timer = 4f;
    /// <summary>
    /// Seconds left before the bar hides; ActivateBar resets it to timer and Update counts it down
    /// each frame.
    /// </summary>
    private float t;

    public TreeController res;

    public Text text;

    void Update() {
        t -= Time.deltaTime;
        if (t < 0 && bar.activeSelf) {
            bar.SetActive(false);
        }
        else {
            if (res != null) {
                // Fill is current over maximum health, e.g. 30 of 120 gives 0.25; the float cast
                // keeps the division from truncating if both are integers.
                ind.fillAmount = (float)res.treeHealth / res.treeHealthMax;
            }
            else {
                // With no target, zeroing t makes the next frame's subtraction go negative and
                // hide the bar.
                t = 0;
            }
        }    
    }

    string GetNameOfRes(ItemType it) {
        switch (it) {
            case ItemType.Wood:
                return "Tree";
            case ItemType.Stone:
                return "Stone";
            default:
                return " ";
        }
    }

    public void ActivateBar(TreeController tc) {
        bar.SetActive(true);
        t = timer;
        res = tc;
        // Objects whose name starts with 'B' always read "Wood"; others show the label for their
        // first loot ingredient's type.
        if (tc.gameObject.name[0] != 'B') text.text = GetNameOfRes(res.loot.ingredients[0].type);
        else text.text = "Wood";
    }
}
