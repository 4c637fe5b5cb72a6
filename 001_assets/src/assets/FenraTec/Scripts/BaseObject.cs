using UnityEngine;

public delegate void DeFunc();

/// <summary>
/// Classe de base héritée par tous les scripts.
/// </summary>
public class BaseObject : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// Active dans l'éditeur les gizmos.
    /// </summary>
    public bool debugMode = false;
    #endregion

    #region References
    protected Transform _transform;
    protected GameObject _gameObject;
    #endregion

    #region Cache Others
    protected Vector3 _initialPosition;
    protected Quaternion _initialRotation;
    #endregion

    #region MonoBehaviour
    private void Awake()
    {
        _transform = transform;
        _gameObject = gameObject;

        _initialPosition = _transform.position;
        _initialRotation = _transform.rotation;

        CustomAwake();
    }

    private void Start()
    {
        CustomStart();
    }

    private void Update()
    {
        CustomUpdate();
        if (debugMode)
            DrawDebug();
    }

    private void LateUpdate()
    {
        CustomLateUpdate();
    }

    private void FixedUpdate()
    {
        CustomFixedUpdate();
    }
    #endregion

    #region Private Methods
    protected virtual void CustomAwake() { }
    protected virtual void CustomStart() { }
    protected virtual void CustomUpdate() { }
    protected virtual void CustomFixedUpdate() { }
    protected virtual void CustomLateUpdate() { }
    /// <summary>
    /// Poour le debug.
    /// </summary>
    protected virtual void DrawDebug() { }
    #endregion

    #region Public Methods
    /// <summary>
    /// Modification propreté de classe MonoBehaviour.Transform
    /// </summary>
    /// <param name="newValue"></param>
    public void SetPositionX(float newValue)
    {
        Vector3 newPosition = _transform.position;
        newPosition.x = newValue;
        _transform.position = newPosition;
    }
    /// <summary>
    /// Modification propreté de classe MonoBehaviour.Transform
    /// </summary>
    /// <param name="newValue"></param>
    public void SetPositionY(float newValue)
    {
        Vector3 newPosition = _transform.position;
        newPosition.y = newValue;
        _transform.position = newPosition;
    }
    /// <summary>
    /// Modification propreté de classe MonoBehaviour.Transform
    /// </summary>
    /// <param name="newValue"></param>
    public void SetPositionZ(float newValue)
    {
        Vector3 newPosition = _transform.position;
        newPosition.z = newValue;
        _transform.position = newPosition;
    }
    /// <summary>
    /// Modification propreté de classe MonoBehaviour.Transform
    /// </summary>
    /// <param name="newValue"></param>
    public void SetRotationX(float newValue)
    {
        Vector3 newRotation = _transform.eulerAngles;
        newRotation.x = newValue;
        _transform.eulerAngles = newRotation;
    }
    /// <summary>
    /// Modification propreté de classe MonoBehaviour.Transform
    /// </summary>
    /// <param name="newValue"></param>
    public void SetRotationY(float newValue)
    {
        Vector3 newRotation = _transform.eulerAngles;
        newRotation.y = newValue;
        _transform.eulerAngles = newRotation;
    }
    /// <summary>
    /// Modification propreté de classe MonoBehaviour.Transform
    /// </summary>
    /// <param name="newValue"></param>
    public void SetRotationZ(float newValue)
    {
        Vector3 newRotation = _transform.eulerAngles;
        newRotation.z = newValue;
        _transform.eulerAngles = newRotation;
    }

    public void SmartRotateTowardsHeading(Vector3 targetHeading, float strength, Vector3 up)
    {
        Quaternion q = Quaternion.LookRotation(targetHeading, up);
        float percentRotation = Mathf.Min(strength * Time.deltaTime, 1f);
        _transform.rotation = Quaternion.Lerp(_transform.rotation, q, percentRotation);
    }
    #endregion
}
