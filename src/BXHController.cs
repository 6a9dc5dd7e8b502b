/*
 * Shows a leaderboard panel that fills itself from a web request each time it is enabled. OnEnable
 * shows a spinning loading icon, starts loadBXH, hides the template row (child 0 of content) and
 * destroys the rows from the last showing. loadBXH posts the stored username and money score, then
 * clones the template once per returned entry. It fills each clone's two Text children with a name
 * and a score. The spinner is hidden when the request ends, whether it worked or failed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BXHController : MonoBehaviour
{
    public Transform content;
    public Transform loading;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (loading.gameObject.activeSelf)
        {
            // This turns about 200 degrees per second around the z axis, scaled by frame time.
            loading.Rotate(Vector3.back * Time.deltaTime * 200);
        }
    }

    private void OnEnable()
    {
        loading.gameObject.SetActive(true);
        Debug.Log("OnEnable");
        StartCoroutine(loadBXH());
        // The template is hidden first so the loop below, which removes only active children,
        // keeps it.
        content.GetChild(0).gameObject.SetActive(false); // hide

        for (int i = 0; i < content.childCount; i++)
        {
            if (content.GetChild(i).gameObject.activeSelf)
            {
                // Destroy takes effect at frame end, so childCount and the indices stay stable
                // during this loop.
                Destroy(content.GetChild(i).gameObject);
            }
        }
    }

    IEnumerator loadBXH()
    {
        // Post BXH
        WWWForm form = new WWWForm();
        form.AddField("name", PlayerPrefs.GetString("username", string.Empty));
        form.AddField("score", PlayerPrefs.GetString("money", "0"));
        using WWW www = new WWW("http://leaderboard.example/BXHBauCua/bxh.php", form);
        yield return www;

        if (www.error == null)
        {
            Debug.Log(www.text);
            JSONObject obj = new JSONObject(www.text);
            JSONArray arr = obj.getJSONArray("list");
            for (int i = 0; i < arr.length(); i++)
            {
                JSONObject child = arr.getJSONObject(i);
                // Only the text before the first "---" is kept, so "an---42" shows as "an".
                string userName = child.getString("name").Split(new string[] { "---" }, System.StringSplitOptions.None)[0];
                string score = child.getString("score");

                GameObject clone = Instantiate(content.GetChild(0).gameObject, content);
                clone.SetActive(true);
                clone.transform.localPosition = Vector3.zero;
                clone.transform.localScale = Vector3.one;
                clone.transform.GetChild(0).GetComponent<Text>().text = userName;
                clone.transform.GetChild(1).GetComponent<Text>().text = score;
            }
            loading.gameObject.SetActive(false);
        }
        else
        {
            loading.gameObject.SetActive(false);
            Debug.LogError($"error: {www.error}");
        }
    }

    private void OnDisable()
    {
        Debug.Log("OnDisable");
    }

    public void show()
    {
        gameObject.SetActive(true);
    }

    public void dismiss()
    {
        gameObject.SetActive(false);
    }
}
