/*
 * Stores a player name in PlayerPrefs under "username" as the typed name, then "---", then a
 * random hex ID. Once an entry exists, the field is locked and shows only the name part. Saving
 * rejects blank input with a toast and then hides this object.
 */
using Firebase.Database;
using System;
using UnityEngine;
using UnityEngine.UI;

public class NhapTenController : MonoBehaviour {

    public InputField username;
    public GameObject toastPrefab;
	// Use this for initialization
	void Awake () {
		if(PlayerPrefs.GetString("username", string.Empty) != string.Empty)
        {
            username.interactable = false;
            // Split keeps the text before the first "---", so "An---3f2a" shows "An".
            username.text = PlayerPrefs.GetString("username", string.Empty).Split(new string[] { "---" }, StringSplitOptions.None)[0];
        }
    }

    void Start () {

        
    }

    public void saveTen()
    {
        if(username.text.Trim().Length == 0) {
            var toast = GameObject.Instantiate(toastPrefab,transform);
            toast.transform.localScale = Vector3.one;
            toast.transform.localPosition = Vector3.zero;
            toast.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Tên không được để trống.";
            return;
        }
        // An existing entry is never overwritten, so the ID generated first stays fixed.
        if (PlayerPrefs.GetString("username", string.Empty) == string.Empty)
        {
            PlayerPrefs.SetString("username", username.text + "---" + generateID() );
        }
        gameObject.SetActive(false);
    }

    public string generateID()
    {
        // Format "N" gives 32 hex digits with no hyphens.
        return System.Guid.NewGuid().ToString("N");
    }
}
