/*
 * Update handles one press of mouse button 0 at a time: TouchStart on the press frame, Drag on
 * each later frame with movement, and TouchEnd on release, plus a flick pair once the pointer gets
 * far enough from where it began. The touching and flicking flags, the start and last positions
 * and the start time are shared with Flick, and each new press resets them.
 */
using System;
using UnityEngine;

/// <summary>
/// Reads the touch (mouse button 0) each frame and raises TouchStart, Drag and TouchEnd. A touch
/// that moves at least FlickDistance pixels also raises FlickStart, and FlickComplete on release.
/// </summary>
public class TouchManager : MonoBehaviour
{
	public event EventHandler<CustomInputEventArgs> TouchStart;
	public event EventHandler<CustomInputEventArgs> Drag;
	public event EventHandler<CustomInputEventArgs> TouchEnd;
	public event EventHandler<FlickEventArgs> FlickStart;
	public event EventHandler<FlickEventArgs> FlickComplete;

	public float FlickDistance = 50f;

	private bool touching;
	private bool flicking;
	private Vector3 startPosition;
	private Vector3 lastPosition;
	private float startTime;

	/// <summary>The TouchManager of the scene, or null when it has none.</summary>
	public static TouchManager Instance
	{
		// Nothing is cached, so each read searches the scene again.
		get { return FindObjectOfType<TouchManager>(); }
	}

	void Update()
	{
		Vector3 position = Input.mousePosition;
		if (Input.GetMouseButtonDown(0))
		{
			touching = true;
			flicking = false;
			startPosition = position;
			lastPosition = position;
			startTime = Time.realtimeSinceStartup;
			TouchStart?.Invoke(this, new CustomInputEventArgs(position, new Vector3(0, 0, 0)));
			// Returning here skips the hold and release checks for the press frame, so a release
			// in that same frame is not seen.
			return;
		}
		if (!touching)
		{
			return;
		}
		if (Input.GetMouseButton(0))
		{
			// The delta is measured from the previous frame's position, not from the start, and z
			// is dropped.
			Vector3 delta = new Vector3(position.x - lastPosition.x, position.y - lastPosition.y, 0);
			lastPosition = position;
			if (delta.x != 0 || delta.y != 0)
			{
				Drag?.Invoke(this, new CustomInputEventArgs(position, delta));
			}
			// The threshold is measured from the start and fires once per touch; with
			// FlickDistance 50, a start at (100,100) and a pointer at (130,140) gives a distance
			// of exactly 50, which is enough.
			if (!flicking && Distance(startPosition, position) >= FlickDistance)
			{
				flicking = true;
				FlickStart?.Invoke(this, Flick(position));
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			touching = false;
			// This delta is measured from the last held frame's position, so it is usually zero.
			TouchEnd?.Invoke(this, new CustomInputEventArgs(position, new Vector3(position.x - lastPosition.x, position.y - lastPosition.y, 0)));
			if (flicking)
			{
				flicking = false;
				FlickComplete?.Invoke(this, Flick(position));
			}
		}
	}

	FlickEventArgs Flick(Vector3 position)
	{
		float elapsed = Time.realtimeSinceStartup - startTime;
		float distance = Distance(startPosition, position);
		float speed = elapsed > 0 ? distance / elapsed : 0;
		// Acceleration is speed divided by time again; 200 pixels in 0.5 s gives a speed of 400
		// and an acceleration of 800, and zero elapsed time gives 0 for both.
		float acceleration = elapsed > 0 ? speed / elapsed : 0;
		float dx = position.x - startPosition.x;
		float dy = position.y - startPosition.y;
		FlickEventArgs.FlickDirection direction;
		// Ties count as horizontal, so dx = -30 and dy = 30 gives Left, and no movement at all
		// gives Right.
		if (Math.Abs(dx) >= Math.Abs(dy))
		{
			direction = dx >= 0 ? FlickEventArgs.FlickDirection.Right : FlickEventArgs.FlickDirection.Left;
		}
		else
		{
			direction = dy >= 0 ? FlickEventArgs.FlickDirection.Up : FlickEventArgs.FlickDirection.Down;
		}
		return new FlickEventArgs(direction, speed, acceleration, elapsed);
	}

	static float Distance(Vector3 a, Vector3 b)
	{
		return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
	}
}

/// <summary>Where a touch is, and how far it moved since the last frame.</summary>
public class CustomInputEventArgs : EventArgs
{
	public class TouchInput
	{
		public Vector3 ScreenPosition;
		public Vector3 DeltaPosition;
	}

	public TouchInput Input { get; private set; }

	public CustomInputEventArgs(Vector3 screenPosition, Vector3 deltaPosition)
	{
		Input = new TouchInput { ScreenPosition = screenPosition, DeltaPosition = deltaPosition };
	}
}

/// <summary>The direction and pace of a flick, measured from where the touch began.</summary>
public class FlickEventArgs : EventArgs
{
	public enum FlickDirection
	{
		Up,
		Down,
		Left,
		Right,
	}

	public FlickDirection Direction { get; private set; }
	public float Speed { get; private set; }
	public float Acceleration { get; private set; }
	public float ElapsedTime { get; private set; }

	public FlickEventArgs(FlickDirection direction, float speed, float acceleration, float elapsedTime)
	{
		Direction = direction;
		Speed = speed;
		Acceleration = acceleration;
		ElapsedTime = elapsedTime;
	}
}
