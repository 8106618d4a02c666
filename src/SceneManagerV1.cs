/*
 * Delays each scene change started by a button by ControllerV2.TimeReaction seconds. Every public
 * Press method schedules a private loader by name with Invoke, and that loader calls
 * SceneManager.LoadScene with a fixed scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneManagerV1 : MonoBehaviour
{
    /// <summary>
    /// Invoke finds the loader by its string name, so renaming a loader without changing this
    /// string means the scene is never loaded.
    /// </summary>
    public void PressStartScene() {Invoke("StartScene", ControllerV2.TimeReaction);}

    public void PressMarketScene() { Invoke("MarketScene", ControllerV2.TimeReaction); }

    public void PressCPUScene() {Invoke("CPUScene", ControllerV2.TimeReaction);}

    public void PressVideoCardScene() { Invoke("VideoCardScene", ControllerV2.TimeReaction); }

    public void PressMotherBoardScene() { Invoke("MotherBoardScene", ControllerV2.TimeReaction); }

    public void PressRAMScene() { Invoke("RAMScene", ControllerV2.TimeReaction); }

    public void PressDataScene() { Invoke("DataScene", ControllerV2.TimeReaction); }

    public void PressCoolerScene() { Invoke("CoolerScene", ControllerV2.TimeReaction); }

    public void PressCaseScene() { Invoke("CaseScene", ControllerV2.TimeReaction); }

    public void PressPowerBlockScene() { Invoke("PowerBlockScene", ControllerV2.TimeReaction); }

    /// <summary>
    /// Each name passed to LoadScene must match a scene in the build settings for the load to
    /// succeed.
    /// </summary>
    void StartScene()   { SceneManager.LoadScene("Start"); }

    void MarketScene() { SceneManager.LoadScene("Market"); }

    void CPUScene() { SceneManager.LoadScene("CPU"); }

    void VideoCardScene() { SceneManager.LoadScene("VideoCard"); }

    void MotherBoardScene() { SceneManager.LoadScene("MotherBoard"); }

    void RAMScene() { SceneManager.LoadScene("RAM"); }

    void DataScene() { SceneManager.LoadScene("Data"); }

    void CoolerScene() { SceneManager.LoadScene("Cooler"); }

    void CaseScene() { SceneManager.LoadScene("Case"); }

    void PowerBlockScene() { SceneManager.LoadScene("PowerBlock"); }
}
