/*
 * Plays an Animator trigger when asked and tells subscribers through didEndAnimation when
 * AnimationsEnd is called.
 */
using UnityEngine;
using UnityEngine.UI;
public class DiaphragmScript : MonoBehaviour {

    private Image mImage;
    private Animator mAnimator;

    public event EmptyHandler didEndAnimation;

    // Use this for initialization
	void Start ()
    {
        mAnimator = gameObject.GetComponent<Animator>();
	
	}
	
	public void StartAnimation()
    {
        // StartAnimation may run before Start has cached the Animator, so it fetches the component
        // itself.
        if(mAnimator == null)
        {
            mAnimator = gameObject.GetComponent<Animator>();
        }

        mAnimator.SetTrigger("StartMove");
    }

    public void AnimationsEnd()
    {
        if(didEndAnimation != null)
        {
            didEndAnimation();
        }
    }
}
