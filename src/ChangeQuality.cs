using UnityEngine;
using UnityEngine.UI;

public class ChangeQuality : MonoBehaviour
{
    public GameObject LowHQ;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// An active LowHQ object marks low quality. Each call flips both that object and anisotropic
    /// filtering, so the object's state is the only record of the current mode.
    /// </summary>
    public void ChangeGraphics()
    {
        if (LowHQ.activeInHierarchy)
        {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
            LowHQ.SetActive(false);
            Debug.Log("NowInHD");
        }
        else if (!LowHQ.activeInHierarchy)
        {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            LowHQ.SetActive(true);
        }
    }
}
