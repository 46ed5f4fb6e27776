/*
 * Fits this camera's viewport to the screen rectangle that topLeft and bottomRight span in
 * sourceCamera's view. The fit is recomputed every LateUpdate, and the camera is switched off
 * while topLeft is inactive.
 */
using UnityEngine;

/// <summary>
/// 添加这个组件到那个需要被另外的镜头拍摄的区域。这个脚本将可以确保区域得到很好地剪裁。
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	// 将用来复制投影的镜头
	public Camera sourceCamera;

	// 视图正上方的对象
	public Transform topLeft;

	// 这个镜头视图的底部右边
	public Transform bottomRight;

	// 当这种比形的“全屏幕”大小会发生什么： 例如 1200 x 800 中用0.5会有相同大小的800x600
	public float fullSize = 1f;

	Camera mCam;

	/// <summary>
	/// 初始化
	/// </summary>

	void Start ()
	{
		mCam = GetComponent<Camera>();

		if (sourceCamera == null)
			sourceCamera = Camera.main;
	}

	/// <summary>
	/// 执行每帧更新。
	/// </summary>

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				// 首先试着找到屏幕位置
				Vector3 p0 = sourceCamera.WorldToScreenPoint(topLeft.position);
				// The bottom-right point supplies the rect's y because screen y grows upward. With
				// a 1000x500 screen, p0 (100,400) and p1 (600,150) give a rect at x 0.1, y 0.3
				// with width and height 0.5, and an orthographic size of 0.5 times fullSize.
				Vector3 p1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// 剪切到这个镜头的视图中
				Rect r = new Rect(
					p0.x / Screen.width,
					p1.y / Screen.height,
					(p1.x - p0.x) / Screen.width,
					(p0.y - p1.y) / Screen.height);

				// 最大尺寸
				float size = fullSize * r.height;

				if (r != mCam.rect) mCam.rect = r;
				if (mCam.orthographicSize != size) mCam.orthographicSize = size;
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}
