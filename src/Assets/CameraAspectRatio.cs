/*
 * Letterboxes or pillarboxes the attached camera so its viewport keeps a target width to height
 * ratio, 16:9 unless changed in the inspector. Awake caches the Camera and, if runOnAwake is set,
 * calls AdjustRatio once, so later screen size changes need another AdjustRatio call.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(Camera))]
public class CameraAspectRatio : MonoBehaviour
{
	public float idealAspectWidth;
	public float idealAspectHeight;
	public bool runOnAwake;
	private Camera cam;
	public CameraAspectRatio()
	{
		this.idealAspectWidth = 16f;
		this.idealAspectHeight = 9f;
		this.runOnAwake = true;
	}
	public void Awake()
	{
		this.cam = (Camera)base.GetComponent(typeof(Camera));
		if (this.runOnAwake)
		{
			this.AdjustRatio(this.idealAspectWidth, this.idealAspectHeight);
		}
	}
	public void AdjustRatio(float targetAspectWidth, float targetAspectHeight)
	{
		float width = (float)Screen.width;
		float height = (float)Screen.height;
		// Height the view would need at full screen width. For example, 1920x1200 at 16:9 gives
		// 1080, so rectHeight is 0.9 with bars of 0.05 at top and bottom.
		float probableHeight = width * (targetAspectHeight / targetAspectWidth);
		float rectWidth = 1f;
		float rectHeight = 1f;
		float rectX = 0f;
		float rectY = 0f;
		float barOffset = 0f;
		rectHeight = probableHeight / height;
		// The view is too tall to fit. For example, 2560x1080 gives 1.33, so the width becomes
		// 1920/2560 = 0.75, centred at x 0.125.
		if (rectHeight > 1f)
		{
			float probableWidth = height * (targetAspectWidth / targetAspectHeight);
			rectWidth = probableWidth / width;
			rectHeight = 1f;
			barOffset = (1f - rectWidth) / 2f;
			rectX = barOffset;
		}
		else
		{
			barOffset = (1f - rectHeight) / 2f;
			rectY = barOffset;
		}
		Rect cameraRect;
		cameraRect = default(Rect);
		cameraRect.x = rectX;
		cameraRect.y = rectY;
		cameraRect.width = rectWidth;
		cameraRect.height = rectHeight;
		this.cam.rect = cameraRect;
	}
	public void Main()
	{
	}
}
