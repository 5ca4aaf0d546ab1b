/*
 * First-person movement. Update reads the move axes only while grounded, so in the air the last
 * horizontal velocity carries on, while gravity is taken off the vertical part every frame.
 * LateUpdate turns mouse motion into pitch and yaw. The speed, jump and gravity fields are static
 * so that Water, Groundtrigger and Go_to_Menu can change them.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
	public static float speedMove = 7f;
	public static float sensivity = 4f;
	public static float jump = 12f;
	public static float airGravity = 50f;
	public static float groundGravity = 100f;
	public Vector2 clampAngle;
	Transform _transform;
	Vector2 _angle;
	Vector3 _dir;
	float _mouseX, _mouseY, _vertical, _horizontal;
	CharacterController _controller;
	float _gravity;
	
	void Start ()
	{
		_controller = GetComponent<CharacterController>();
		_transform = transform;
	}
	
	
	void Update ()
	{
		if (_controller.isGrounded == true)
		{
			_vertical = Input.GetAxis ("Vertical");
			_horizontal = Input.GetAxis ("Horizontal");
			_gravity = groundGravity;
			// Turned by the yaw alone, so looking up or down neither lifts the player nor slows them.
			_dir = Quaternion.Euler(0f, _angle.y, 0f) * new Vector3(_horizontal, 0f, _vertical);
			_dir *= speedMove;
			if (Input.GetButtonDown("Jump"))
			{
				_dir.y = jump;
			}
		}
		else
		{
			_gravity = airGravity;
		}
		_dir.y -= _gravity * Time.deltaTime;
 		_controller.Move(_dir*Time.deltaTime);
	}

	void LateUpdate ()
	{
		_mouseX = Input.GetAxis ("Mouse X");
		_mouseY = Input.GetAxis ("Mouse Y");
		_angle.x -= _mouseY * sensivity;
		_angle.y += _mouseX * sensivity;
		// Only pitch is clamped, to the range from -clampAngle.x to clampAngle.y; yaw grows
		// without limit.
		_angle.x = Mathf.Clamp (_angle.x, -clampAngle.x, clampAngle.y);
		_transform.rotation = Quaternion.Euler (_angle.x, _angle.y, 0);
	}
}
