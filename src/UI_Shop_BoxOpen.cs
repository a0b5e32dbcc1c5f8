/*
 * Plays the box-opening animation, then hands over to the reward panel. Show records the box ID
 * and calls ShowBoxOpen, which resets the two box meshes, picks a material from the box ID, starts
 * the animations and arms a 1.3 second timer. Update then steps through four states on that one
 * timer: after a further 0.1 seconds it turns on the glow and particles, waits 0.5 more, and
 * finally hides itself and calls Show on uiBoxGet with the same ID.
 */
using UnityEngine;


public class UI_Shop_BoxOpen : MonoBehaviour
{

    public UI_Shop_BoxInfo_Get uiBoxGet;


    public Material WoodenMat;
    public Material BrozenMat;
    public Material SivlerMat;
    public Material GoldenMat;

    public MeshRenderer BoxRender1;

    public MeshRenderer BoxRender2;

    public AnimationIgnoreTimescale BoxAnimation;

    public AnimationIgnoreTimescale effectAnimation;

    public GameObject boxEffect;

    public ParticleIgnoreTimeScale particle1;

    public ParticleIgnoreTimeScale particle2;


    /// <summary>
    /// These fixed starting transforms are reapplied on every opening, so each run of the animation
    /// begins from the same pose.
    /// </summary>
    private Vector3 BoxRender1InitPos = Vector3.zero;
    private Vector3 BoxRender1InitEuler = Vector3.zero;
    private Vector3 BoxRender2InitPos = new Vector3(0f, 0.618f, -0.476f);
    private Vector3 BoxRender2InitEuler = Vector3.zero;

    private int boxID;

    enum OpenBoxState
    {
        OpenningBox,
        ShowBoxEffect,
        ShowParticle,
        WaitingFinish,
    }
    private OpenBoxState openBoxState;

    /// <summary>
    /// A single timer is shared by all states; each transition calls ResetPeriodTime to arm the
    /// next wait.
    /// </summary>
    private FlexibleRealTimeRegulator m_tTimeRegulator = new FlexibleRealTimeRegulator();




    public void Show(int _BoxID)
    {
        boxID = _BoxID;
        gameObject.SetActiveRecursively(true);
        UI_Manage.GetInstance().PushInputEscapeLisener(KeyEscapeClicked);
        ShowBoxOpen(_BoxID);
        EnableButtons();
    }

    // Update is called once per frame
    void Update()
    {
        switch (openBoxState)
        {
            case OpenBoxState.OpenningBox:
                if (m_tTimeRegulator.IsTimeEnd())
                {
                    openBoxState = OpenBoxState.ShowBoxEffect;
                    m_tTimeRegulator.ResetPeriodTime(0.1f);
                }
                break;
            case OpenBoxState.ShowBoxEffect:
                if (m_tTimeRegulator.IsTimeEnd())
                {
                    boxEffect.SetActiveRecursively(true);
                    particle1.gameObject.SetActiveRecursively(true);
                    particle2.gameObject.SetActiveRecursively(true);
                    particle1.Play(1.5f);
                    particle2.Play(1.5f);
                    openBoxState = OpenBoxState.ShowParticle;
                    m_tTimeRegulator.ResetPeriodTime(0.5f);
                }
                break;
            case OpenBoxState.ShowParticle:
                if (m_tTimeRegulator.IsTimeEnd())
                {
                    openBoxState = OpenBoxState.WaitingFinish;
                }
                break;
            case OpenBoxState.WaitingFinish:
                // Hide deactivates this object, so Update stops being called and this state runs
                // once; about 1.9 seconds (1.3 + 0.1 + 0.5) pass between Show and this point.
                Hide();
                uiBoxGet.Show(boxID);
                break;
        }
    }

    private void ShowBoxOpen(int _BoxID)
    {
        gameObject.SetActiveRecursively(true);
        BoxRender1.transform.localPosition = BoxRender1InitPos;
        BoxRender1.transform.localEulerAngles = BoxRender1InitEuler;
        BoxRender2.transform.localPosition = BoxRender2InitPos;
        BoxRender2.transform.localEulerAngles = BoxRender2InitEuler;
        // IDs 0 to 3 choose the wooden, bronze, silver and gold materials; any other ID keeps
        // whatever material the renderers already had.
        switch (_BoxID)
        {
            case 0:
                BoxRender1.sharedMaterial = WoodenMat;
                BoxRender2.sharedMaterial = WoodenMat;
                break;
            case 1:
                BoxRender1.sharedMaterial = BrozenMat;
                BoxRender2.sharedMaterial = BrozenMat;
                break;
            case 2:
                BoxRender1.sharedMaterial = SivlerMat;
                BoxRender2.sharedMaterial = SivlerMat;
                break;
            case 3:
                BoxRender1.sharedMaterial = GoldenMat;
                BoxRender2.sharedMaterial = GoldenMat;
                break;
        }
        BoxAnimation.Play("BoxAnimation", false, false);
        effectAnimation.Play("FX_LightTurning", false, false);
        // Effects and particles start hidden and are turned on in the ShowBoxEffect state.
        particle1.gameObject.SetActiveRecursively(false);
        particle2.gameObject.SetActiveRecursively(false);
        boxEffect.SetActiveRecursively(false);
        m_tTimeRegulator.ResetPeriodTime(1.3f);
        openBoxState = OpenBoxState.OpenningBox;
    }

    public void Hide()
    {
        // Pops the escape listener pushed in Show.
        UI_Manage.GetInstance().PopInputEscapeLisener(KeyEscapeClicked);
        gameObject.SetActiveRecursively(false);
    }

    public void AnimationOutFinished()
    {
        gameObject.SetActiveRecursively(false);
    }

    public void EnableButtons()
    {
        
    }

    public void DisableButtons()
    {
        
    }

    public void KeyEscapeClicked()
    {
        if (gameObject.active)
        {

        }
            
    }

    void ButtonOnClicked(GameObject button)
    {
        
        
    }
}
