/*
 * Draws a row of eleven numbered buttons near the bottom of the screen on each GUI pass, and loads
 * the scene that matches the pressed button. The selection starts at -1, so no scene loads until a
 * button is pressed.
 */
using UnityEngine;
using System;

[Serializable]
public class VPSceneSelect : MonoBehaviour {

    public int VPselGridInt;

    public string[] VPselStrings;
    
    public VPSceneSelect()
    {
        this.VPselGridInt = -1;
        this.VPselStrings = new string[]{"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11"};
    }

    public virtual void OnGUI()
    {
        // The grid is 300 by 50 pixels, centred horizontally at 90% of screen height, and 11
        // columns keep every button in one row.
        this.VPselGridInt = GUI.SelectionGrid(new Rect(Screen.width / 2 - 150, Screen.height * 0.9f, 300, 50), this.VPselGridInt, this.VPselStrings, 11);
        // Index n loads Scene(n+1): pressing the button labelled 5 gives index 4 and loads Scene5.
        if (this.VPselGridInt == 0) {
            Application.LoadLevel("Scene1");
        }
        if (this.VPselGridInt == 1) {
            Application.LoadLevel("Scene2");
        }
        if (this.VPselGridInt == 2) {
            Application.LoadLevel("Scene3");
        }
        if (this.VPselGridInt == 3) {
            Application.LoadLevel("Scene4");
        }
        if (this.VPselGridInt == 4) {
            Application.LoadLevel("Scene5");
        }
        if (this.VPselGridInt == 5) {
            Application.LoadLevel("Scene6");
        }
        if (this.VPselGridInt == 6) {
            Application.LoadLevel("Scene7");
        }
        if (this.VPselGridInt == 7) {
            Application.LoadLevel("Scene8");
        }
        if (this.VPselGridInt == 8) {
            Application.LoadLevel("Scene9");
        }
        if (this.VPselGridInt == 9) {
            Application.LoadLevel("Scene10");
        }
        if (this.VPselGridInt == 10) {
            Application.LoadLevel("Scene11");
        }
    }

    public virtual void Main()
    {
    }
}
