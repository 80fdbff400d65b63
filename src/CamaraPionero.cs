/*
 * A follow camera that chases the Player-tagged object with SmoothDamp and leads ahead in the
 * direction of horizontal movement.
 */
using UnityEngine;

public class CamaraPionero : MonoBehaviour {
	Transform target;

	public float damping = 1f;
	public float lookAheadFactor = 3f;
	public float lookAheadReturnSpeed = 0.5f;
	public float lookAheadMoveThreshold = 0.1f;

	float m_OffsetZ;
	Vector3 m_LastTargetPosition;
	Vector3 m_CurrentVelocity;
	Vector3 m_LookAheadPos;

    public static CamaraPionero instance {
        get; set;
    }

    /// <summary>
    /// A newer instance destroys the previous instance's GameObject and takes over, so the camera
    /// of the most recently loaded scene is the one kept.
    /// </summary>
    private void Awake() {
        if (instance == null) { 
            instance = this;
        } else if (instance != this) {
            Destroy(instance.gameObject);
            instance = this;
        }
    }

    void Start () {
		target = GameObject.FindWithTag("Player").GetComponent<Transform>();
		
		m_LastTargetPosition = target.position;
		// Keeps the starting z distance from the target, and unparenting the camera stops it from
		// inheriting the target's motion directly.
		m_OffsetZ = (transform.position - target.position).z;
		transform.parent = null;
	}

	// Update is called once per frame
	void Update ()
	{
		// only update lookahead pos if accelerating or changed direction
		float xMoveDelta = (target.position - m_LastTargetPosition).x;

		bool updateLookAheadTarget = Mathf.Abs(xMoveDelta) > lookAheadMoveThreshold;

		if (updateLookAheadTarget)
		{
			// Example: with lookAheadFactor 3, a move of +0.2 in x in one frame exceeds the 0.1
			// threshold and sets the lead to (3, 0, 0). Smaller moves let the lead shrink toward
			// zero at lookAheadReturnSpeed units per second.
			m_LookAheadPos = lookAheadFactor*Vector3.right*Mathf.Sign(xMoveDelta);
		}
		else
		{
			m_LookAheadPos = Vector3.MoveTowards(m_LookAheadPos, Vector3.zero, Time.deltaTime*lookAheadReturnSpeed);
		}

		Vector3 aheadTargetPos = target.position + m_LookAheadPos + Vector3.forward*m_OffsetZ;
		Vector3 newPos = Vector3.SmoothDamp(transform.position, aheadTargetPos, ref m_CurrentVelocity, damping);

		transform.position = newPos;

		m_LastTargetPosition = target.position;
	}

    /// <summary>
    /// Jumps directly to the given x and y and keeps z, but leaves m_CurrentVelocity and the
    /// look-ahead as they are for the next Update.
    /// </summary>
    public void PosicionarCamara(float X,float Y) {

        transform.position = new Vector3(X, Y, transform.position.z);
    }


}
