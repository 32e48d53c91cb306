/*
 * Runs a paged story: each page's parent object is shown in turn, and its phases play animator
 * states, GAF clips and sounds one after another. Start hides every page, loads page 0 and plays
 * its first phase. NextPageOrPhase then moves to the next phase within the page, or on to the next
 * page. It is triggered by a timer for TIME phases, by the space key, or by a matching StoryButton
 * for CLICK phases. GetCurrentPageData must reset the shared page and phase fields before
 * ProccessPhase runs.
 */
using GAF.Core;
using UnityEngine;

public class StoryAnimatorController : MonoBehaviour
{
    public enum PhaseTypes { TIME, CLICK, GESTURE }
    /// <summary>
    /// Set in Start, and the static DetectClickButtonPressed reads it, so buttons must not report
    /// before Start has run.
    /// </summary>
    public static StoryAnimatorController _main;
    [System.Serializable]
    public class StoryPagePhase
    {
        public PhaseTypes phaseType;
        public StoryButton clickButton;
        public Animator animatorGameObject;
        public string animatorClipName;
        public GAFMovieClip GAF_Clip;
        public AudioClip audioClip;
        public float SecondsToFinish = 1.0F;
    }

    [System.Serializable]
    public class StoryPage
    {
        public GameObject pageParent;
        public StoryPagePhase[] pagePhases;
        public AudioClip audioClip;
    }

    public StoryPage[] pages;

    private int currentPage;
    private StoryPagePhase currentPhase;
    private int currentPagePhase;
    /// <summary>
    /// Holds the last valid phase index (Length - 1), not the count: a page with 3 phases stores 2,
    /// and an empty page stores -1.
    /// </summary>
    private int currentPagePhasesCount;

    // Use this for initialization
    void Start()
    {
        _main = this;
        foreach (StoryPage tmpStoryPage in pages)
        {
            if (tmpStoryPage.pageParent != null)
                tmpStoryPage.pageParent.SetActive(false);
        }
        currentPage = 0;
        GetCurrentPageData();
        ProccessPhase();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Space))
        {
            NextPageOrPhase();
        }
    }

    private void NextPageOrPhase()
    {
        // At phase index 1 with last index 2, this advances to phase 2; at 2 of 2 it moves to the
        // next page instead.
        if (currentPagePhase < currentPagePhasesCount)
        {
            Debug.LogWarning("add phase");
            currentPagePhase++;
            currentPhase = pages[currentPage].pagePhases[currentPagePhase];
            ProccessPhase();
        }
        else
        {
            // On the final page's last phase, nothing advances and the story stays there.
            if (currentPage >= pages.Length - 1)
            {
                Debug.LogWarning("no more pages");
                return;
            }
            if (pages[currentPage].pageParent != null)
                pages[currentPage].pageParent.SetActive(false);
            currentPage++;
            GetCurrentPageData();
            ProccessPhase();
        }
    }

    private void ProccessPhase()
    {
        if (currentPhase.phaseType == PhaseTypes.TIME)
            Invoke("NextPageOrPhase", currentPhase.SecondsToFinish);

        if (currentPhase.animatorGameObject != null && currentPhase.animatorClipName != string.Empty)
        {
            currentPhase.animatorGameObject.Play(currentPhase.animatorClipName);
        }

        if (currentPhase.GAF_Clip != null)
            currentPhase.GAF_Clip.play();

        if (currentPhase.audioClip != null)
            AudioManager.PlaySound(currentPhase.audioClip);
    }

    private void GetCurrentPageData()
    {
        currentPagePhase = 0;
        currentPagePhasesCount = pages[currentPage].pagePhases.Length - 1;
        if (pages[currentPage].pageParent != null)
            pages[currentPage].pageParent.SetActive(true);
        if (currentPagePhasesCount >= 0)
            currentPhase = pages[currentPage].pagePhases[currentPagePhase];
    }

    public static void DetectClickButtonPressed(StoryButton button)
    {
        if (_main.currentPhase != null)
            if (_main.currentPhase.phaseType == PhaseTypes.CLICK && _main.currentPhase.clickButton == button)
                _main.NextPageOrPhase();
    }
}
