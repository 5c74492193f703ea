/*
 * Counts picked-up pistols and swaps the sprite: pickUp adds one and shows the pistol-holding
 * sprite, and standing restores the other sprite. Start loads both sprites by name from Resources.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{
    public int pistol=0;
    private SpriteRenderer render;
    private Sprite pickpistol;
    private Sprite stand;

    void Start()
    {
        render = GetComponent<SpriteRenderer>();

        pickpistol = Resources.Load<Sprite>("player_nembak1");
        stand = Resources.Load<Sprite>("zombie");
    }
    public void pickUp() { 
        pistol ++;
        pick();
    }

    void pick() {
        render.sprite = pickpistol;
    }

    public void standing() {
        wakeup();
    }

    void wakeup() {
        render.sprite = stand;
    }
}
