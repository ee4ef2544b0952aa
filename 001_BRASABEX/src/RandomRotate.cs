using UnityEngine;
using DG.Tweening;

public class RandomRotate : MonoBehaviour {

    public float singleRotateTime = 1.5f;//旋转周期
    public Vector3 rotateAngles = new Vector3(0,1500,270);//旋转角度
    public float singleScaleTime = 0.6f;//缩放周期
    public Ease rotateEase = Ease.OutSine;//旋转Ease
    public Vector3 scale = Vector3.one;//目标缩放
    public Ease scaleEase = Ease.OutBounce;//缩放Ease
    public float IdleRotateSpeed = 30;//连续旋转速度

    // Use this for initialization
    void Start () 
    {
        Idle();//执行Idle方法
    }
	
	// Update is called once per frame
	void Update () 
    {
	    if(Input.GetKeyUp(KeyCode.Space))//调用Rotate方法
        {
            Rotate();
        }
        else if(Input.GetKeyUp(KeyCode.KeypadEnter))//调用Idle方法
        {
            Idle();
        }
	}


    public void Rotate()
    {
        StopRotate();//先清除动画模块


        transform.DORotate(rotateAngles, singleRotateTime, RotateMode.WorldAxisAdd).SetEase(rotateEase).OnComplete(Idle);//旋转

        transform.localScale = Vector3.one * 0.7f;//强制缩放
        transform.DOScale(scale, singleScaleTime).SetEase(scaleEase);//放大
    }


    /// <summary>
    /// 清除当前动画
    /// </summary>
    private void StopRotate()
    {
        transform.DOKill(false);
    }
    /// <summary>
    /// 执行固定循环旋转
    /// </summary>
    public void Idle()
    {
        StopRotate();
        IdleRotate();
    }

    private void IdleRotate()
    {
        transform.DORotate(new Vector3(0, IdleRotateSpeed, 0), 1, RotateMode.WorldAxisAdd).SetEase(Ease.Linear).OnComplete(IdleRotate);
    }
}
