/*
 * Turns device tilt along the x axis into two one-sided steering values, written each frame into
 * the assigned left and right inputs, which must both be set. Tilt beyond a small dead zone is
 * scaled and clamped into the side it leans to, and the other side is set to zero, so at most one
 * of them is nonzero. During a forced guide the same mapping runs, except that nothing responds
 * before the steering step. Tilting also hides the guide at the steering step, or at the drift
 * step while the brake is held.
 */
using UnityEngine;

public class XCarTiltInput : XCarInput 
{
	public XCarInput leftInput;
	public XCarInput rightInput;
	
	bool leftDown;
	bool rightDown;
	public float deltaPerSecond = 2;
	
	public bool simulate = true;
	
	void Update ()
	{
		if(GuideItem.forceGuiding){               //引导下的手机横摆控制
			// Relies on GuideType declaration order: every step declared before Direction counts
			// as earlier and leaves both inputs at zero.
			if (GuideItem.curGuideType < GuideItem.GuideType.Direction) {  //对方向盘之前的引导无反应	
				leftInput.inputValue = 0;
				rightInput.inputValue = 0;
				return;
			}

			//摆动手机 引导隐藏
			if (Input.acceleration.x > 0.05f) {                      //向右
				
				// For example, x = 0.3 with deltaPerSecond 2 gives 0.6, and x = 0.7 gives 1.4,
				// which is clamped to a maxValue of 1; no frame time is applied, so deltaPerSecond
				// acts as a plain multiplier.
				rightInput.inputValue = Input.acceleration.x * deltaPerSecond;
				if (rightInput.inputValue > rightInput.maxValue)
					rightInput.inputValue = rightInput.maxValue;

				leftInput.inputValue = 0;
				if(GuideItem.curGuideType == GuideItem.GuideType.Direction)           //方向盘引导动画
				{
					GameUI.instance.hideGuide();
				}else if(GuideItem.curGuideType == GuideItem.GuideType.Drift
				         && RaceScene.instance.playerCarEngine.inputBrake.pressed){  //手动漂移引导                              
					GameUI.instance.hideGuide();
				}
			} else if (Input.acceleration.x < -0.05f) {              //向左
				
				leftInput.inputValue = -Input.acceleration.x * deltaPerSecond;
				if (leftInput.inputValue > leftInput.maxValue)
					leftInput.inputValue = leftInput.maxValue;
					
				rightInput.inputValue = 0;

				if(GuideItem.curGuideType == GuideItem.GuideType.Direction)           //方向盘引导动画
				{
					GameUI.instance.hideGuide();
				}else if(GuideItem.curGuideType == GuideItem.GuideType.Drift
				         && RaceScene.instance.playerCarEngine.inputBrake.pressed){    //手动漂移引导

					GameUI.instance.hideGuide();
				}
			} else {
				leftInput.inputValue = 0;
				rightInput.inputValue = 0;
			}

		}else{                                    //非引导
			if (Input.acceleration.x > 0.05f) {                      //向右
				
				rightInput.inputValue = Input.acceleration.x * deltaPerSecond;
				if (rightInput.inputValue > rightInput.maxValue)
					rightInput.inputValue = rightInput.maxValue;
				
				leftInput.inputValue = 0;
				
			} else if (Input.acceleration.x < -0.05f) {              //向左
				
				// Acceleration is negative in this branch, so negating it keeps the left value
				// positive and comparable with maxValue.
				leftInput.inputValue = -Input.acceleration.x * deltaPerSecond;
				if (leftInput.inputValue > leftInput.maxValue)
					leftInput.inputValue = leftInput.maxValue;
				
				rightInput.inputValue = 0;
				
			} else {
				leftInput.inputValue = 0;
				rightInput.inputValue = 0;
			}
		}
	}
}
