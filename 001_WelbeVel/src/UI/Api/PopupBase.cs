/*
 * Drives one popup window. Init fills the title, description, body image and button containers
 * from a PopupData, using pooled labels, images and buttons. Show stores the result callback and
 * turns the canvas on. A button press or the Escape key reports the choice through ButtonPressed,
 * which calls the callback first and then Hide; Hide returns every pooled child to its pool,
 * detaches it, unhooks the button data and hides the body image. The expected order is Init,
 * then Show, then Subscribe for any extra listeners.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace WelbeVel.UI.Api
{
    public class PopupBase : MonoBehaviour
    {
        /// <summary>
        /// SetupContainer looks up children by these names only when the matching container field
        /// is unassigned. If no child has the name, that container stays null and its cleanup does
        /// nothing.
        /// </summary>
        public const string TitleContainerName = "Title Container";
        public const string DescriptionContainerName = "Description Container";
        public const string ButtonsContainerName = "Buttons Container";
        public const string CloseButtonContainerName = "Close Button Container";

        /// <summary>
        /// Labels of type Title go under titleContainer, other labels and Description images under
        /// descriptionContainer. Close buttons go under closeButtonContainer and every other button
        /// under buttonsContainer.
        /// </summary>
        [SerializeField, Header("Containers")] protected RectTransform titleContainer;
        [SerializeField] protected RectTransform closeButtonContainer;
        [SerializeField] protected RectTransform descriptionContainer;
        [SerializeField] protected RectTransform buttonsContainer;
        /// <summary>
        /// bodyImage is a fixed child, not pooled. Body image data is applied to it directly, and
        /// it is never returned to a pool. Hide hides it until a popup with a Body image shows it.
        /// </summary>
        [SerializeField] protected PopupImage bodyImage;
        /// <summary>
        /// Only this canvas's GameObject is toggled to show or hide the popup.
        /// </summary>
        [SerializeField] protected Canvas canvas;

        /// <summary>
        /// Kept so CleanupData can unhook ButtonPressed from the same button data objects that Init
        /// hooked.
        /// </summary>
        protected PopupData popupData;
        /// <summary>
        /// Show sets this multicast callback and Subscribe adds to it. ButtonPressed invokes every
        /// listener, and CleanUp clears them all at once.
        /// </summary>
        protected Action<PopupButtonType, PopupResultType> callback;
        protected string popupName;
        protected PopupPool<PopupButton> popupButtonPool;
        protected PopupPool<PopupImage> popupImagePool;
        protected PopupPool<PopupLabel> popupLabelPool;
        /// <summary>
        /// isEnabled gates the back key in Update. isHandlingBack stops one popup from reporting
        /// Escape twice until CleanUp resets it.
        /// </summary>
        protected bool isEnabled;
        protected bool isHandlingBack;

        public string PopupName { get { return popupName; } }

        /// <summary>
        /// Parts are taken from the pools passed in this call, while the cleanup methods return
        /// them to the pools stored on the first call. The two are the same when the caller always
        /// passes the same pools, as PopupQueue does.
        /// </summary>
        public void Init(PopupData popupData, PopupPool<PopupButton> popupButtonPool,
            PopupPool<PopupImage> popupImagePool, PopupPool<PopupLabel> popupLabelPool)
        {
            // Description children are pooled before anything else, so even a null popupData
            // leaves the description empty. The other containers are emptied only by Hide.
            CleanupDescription();

            if (popupData == null)
            {
                return;
            }

            // Each pool is stored only once; later Init calls with other pools do not replace it.
            if (this.popupButtonPool == null)
            {
                this.popupButtonPool = popupButtonPool;
            }

            if (this.popupImagePool == null)
            {
                this.popupImagePool = popupImagePool;
            }

            if (this.popupLabelPool == null)
            {
                this.popupLabelPool = popupLabelPool;
            }

            this.popupData = popupData;
            // popupName survives Hide, because CleanUp does not reset it.
            popupName = popupData.PopupName;

            var labelDatas = popupData.Labels;
            var buttonDatas = popupData.Buttons;
            var imageDatas = popupData.Images;

            if (labelDatas != null && labelDatas.Length > 0)
            {
                for (int i = 0; i < labelDatas.Length; i++)
                {
                    var labelData = labelDatas[i];
                    // Example: a Title label goes to titleContainer, while any other type, Button
                    // included, goes to descriptionContainer.
                    var isTitle = labelData.LabelType == PopupLabelType.Title;
                    var container = isTitle ? titleContainer : descriptionContainer;
                    var popupLabel = popupLabelPool.Dequeue();
                    popupLabel.transform.SetParent(container);
                    popupLabel.Init(labelData);
                }
            }

            if (imageDatas != null && imageDatas.Length > 0)
            {
                for (int i = 0; i < imageDatas.Length; i++)
                {
                    var imageData = imageDatas[i];
                    // Image types other than Description and Body, such as Button, are skipped
                    // here.
                    if (imageData.ImageType == PopupImageType.Description)
                    {
                        var popupImage = popupImagePool.Dequeue();
                        popupImage.transform.SetParent(descriptionContainer);
                        popupImage.Init(imageData);
                    }

                    if (imageData.ImageType == PopupImageType.Body)
                    {
                        // Several Body entries all overwrite the same bodyImage, so the last one
                        // in the array wins.
                        bodyImage.GetComponent<Image>().enabled = true;
                        bodyImage.Init(imageData);
                    }
                }
            }

            if (buttonDatas != null && buttonDatas.Length > 0)
            {
                for (int i = 0; i < buttonDatas.Length; i++)
                {
                    var buttonData = buttonDatas[i];
                    var isClose = buttonData.ButtonType == PopupButtonType.Close;
                    var container = isClose ? closeButtonContainer : buttonsContainer;
                    var popupButton = popupButtonPool.Dequeue();
                    popupButton.transform.SetParent(container);
                    popupButton.Init(buttonData);
                    // A press on this button data now reaches ButtonPressed. CleanupData removes
                    // the handler, so a reused data object no longer drives this popup after it
                    // hides.
                    buttonData.OnButtonPressed += ButtonPressed;
                }
            }
        }

        /// <summary>
        /// Content is not rebuilt here, so Init must run first. Any earlier listeners are replaced
        /// by this callback, which may be null.
        /// </summary>
        public void Show(Action<PopupButtonType, PopupResultType> callback)
        {
            this.callback = callback;
            EnableCanvas();
            isEnabled = true;
        }

        /// <summary>
        /// Cleanup runs before the canvas is turned off. The popup object itself stays alive so its
        /// pool can reuse it.
        /// </summary>
        public void Hide()
        {
            Debug.Log("Hide");
            CleanUp();
            isEnabled = false;
            SetCanvasState(false);
        }

        /// <summary>
        /// Adds a listener without dropping the one Show set. CleanUp removes it together with all
        /// the others.
        /// </summary>
        public void Subscribe(Action<PopupButtonType, PopupResultType> callback)
        {
            this.callback += callback;
        }

        public void UnSubscribe(Action<PopupButtonType, PopupResultType> callback)
        {
            this.callback -= callback;
        }

        /// <summary>
        /// Fills missing references, then hides the canvas, so a freshly spawned popup stays
        /// invisible until Show.
        /// </summary>
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
            OnValidate();
            DisableCanvas();
        }

        /// <summary>
        /// Update exits at once while the popup is not shown, so the back key only affects an open
        /// popup.
        /// </summary>
        void Update()
        {
            if (!isEnabled)
            {
                return;
            }

            // A release of Escape is reported exactly like a Close button with an Unsucces result,
            // so listeners cannot tell the two apart.
            if (Input.GetKeyUp(KeyCode.Escape) && !isHandlingBack)
            {
                isHandlingBack = true;
                ButtonPressed(PopupButtonType.Close, PopupResultType.Unsucces);
            }
        }

        /// <summary>
        /// Only references left null are filled, so values assigned in the Inspector take
        /// precedence. Unity also calls this in the editor when serialized values change.
        /// </summary>
        void OnValidate()
        {
            SetupBodyImage();
            SetupCanvas();
            SetupContainer(ref titleContainer, TitleContainerName);
            SetupContainer(ref descriptionContainer, DescriptionContainerName);
            SetupContainer(ref buttonsContainer, ButtonsContainerName);
            SetupContainer(ref closeButtonContainer, CloseButtonContainerName);
        }

        /// <summary>
        /// The callback is cleared here. When the close comes from ButtonPressed, the listeners
        /// have already been called by this point.
        /// </summary>
        void CleanUp()
        {
            Debug.Log("PopupBase - Cleanup ");
            callback = null;
            isHandlingBack = false;
            isEnabled = false;

            Debug.Log("Description Container : " + descriptionContainer);

            // Each step empties only its own container, so their order does not matter.
            CleanupButtons();
            CleanupTitle();
            CleanupDescription();
            CleanupCloseButton();
            CleanupData();

            if (bodyImage != null)
            {
                bodyImage.GetComponent<Image>().enabled = false;
            }
        }

        void CleanupButtons()
        {
            if (buttonsContainer == null)
            {
                return;
            }

            Debug.Log("PopupBase - Cleanup buttons container - begin");

            // The count is read once. The GetChild indexes stay valid because nothing is
            // unparented until DetachChildren runs after the loop.
            var count = buttonsContainer.childCount;

            if (count == 0)
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                var child = buttonsContainer.GetChild(i);
                if (child != null)
                {
                    var temp = child.GetComponent<PopupButton>();
                    if (temp != null)
                    {
                        popupButtonPool.Enqueue(temp);
                    }
                }
            }

            // Unparents all children at once; they are already back in the pool and are reparented
            // by the next Init.
            buttonsContainer.DetachChildren();
        }

        void CleanupTitle()
        {
            if (titleContainer == null)
            {
                return;
            }

            Debug.Log("PopupBase - Cleanup title container - begin");

            var count = titleContainer.childCount;

            if (count == 0)
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                var child = titleContainer.GetChild(i);
                if (child != null)
                {
                    var temp = child.GetComponent<PopupLabel>();
                    if (temp != null)
                    {
                        popupLabelPool.Enqueue(temp);
                    }
                }
            }

            titleContainer.DetachChildren();
        }

        void CleanupDescription()
        {
            if (descriptionContainer == null)
            {
                return;
            }

            Debug.Log("PopupBase - Cleanup description container - begin");

            var count = descriptionContainer.childCount;

            Debug.Log("PopupBase - Cleanup description container - child count : " + count);

            if (count == 0)
            {
                return;
            }

            Debug.Log("PopupBase - Cleanup description container - child count is not 0");

            for (int i = 0; i < count; i++)
            {
                Debug.Log("PopupBase - Cleanup description container - index : " + i);

                var child = descriptionContainer.GetChild(i);

                Debug.Log("PopupBase - Cleanup description container - child : " + child);

                if (child != null)
                {
                    // A child carrying both a PopupLabel and a PopupImage is returned to both
                    // pools.
                    var tempLabel = child.GetComponent<PopupLabel>();
                    var tempImage = child.GetComponent<PopupImage>();

                    Debug.Log("PopupBase - Cleanup description container - tempLabel : " + tempLabel);
                    Debug.Log("PopupBase - Cleanup description container - tempImage : " + tempImage);

                    if (tempLabel != null)
                    {
                        popupLabelPool.Enqueue(tempLabel);
                    }

                    if (tempImage != null)
                    {
                        popupImagePool.Enqueue(tempImage);
                    }
                }
            }

            descriptionContainer.DetachChildren();

            Debug.Log("PopupBase - Cleanup description container - children detached : " + descriptionContainer.childCount);
        }

        void CleanupCloseButton()
        {
            if (closeButtonContainer == null)
            {
                return;
            }

            Debug.Log("PopupBase - Cleanup close container - begin");

            var count = closeButtonContainer.childCount;

            if (count == 0)
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                var child = closeButtonContainer.GetChild(i);
                if (child != null)
                {
                    var temp = child.GetComponent<PopupButton>();
                    if (temp != null)
                    {
                        popupButtonPool.Enqueue(temp);
                    }
                }
            }

            closeButtonContainer.DetachChildren();
        }

        /// <summary>
        /// Only button data carries handlers; labels and images need no unhooking.
        /// </summary>
        void CleanupData()
        {
            if (popupData == null)
            {
                return;
            }

            var buttonDatas = popupData.Buttons;
            if (buttonDatas != null && buttonDatas.Length > 0)
            {
                for (int i = 0; i < buttonDatas.Length; i++)
                {
                    var buttonData = buttonDatas[i];
                    buttonData.OnButtonPressed -= ButtonPressed;
                }
            }
        }

        /// <summary>
        /// Generic form of the per-container cleanup. It queues each child's T component into the
        /// pool, skips children without one, then detaches all children.
        /// </summary>
        void ReturnChildren<T>(Transform root, PopupPool<T> pool) where T : MonoBehaviour
        {
            if (root == null)
            {
                return;
            }

            var count = root.childCount;

            if (count == 0)
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                var child = root.GetChild(i);
                if (child != null)
                {
                    var temp = child.GetComponent<T>();
                    if (temp != null)
                    {
                        pool.Enqueue(temp);
                    }
                }
            }

            root.DetachChildren();
        }

        /// <summary>
        /// The callback runs before Hide because CleanUp sets it to null. PopupRunner's listener
        /// puts this popup back in its pool here, before Hide has emptied it.
        /// </summary>
        void ButtonPressed(PopupButtonType buttonType, PopupResultType resultType)
        {
            if (callback != null)
            {
                callback(buttonType, resultType);
            }
            Hide();
        }

        /// <summary>
        /// A child is looked up by name only when the field is null; if no child matches, the field
        /// stays null.
        /// </summary>
        void SetupContainer(ref RectTransform container, string containerName)
        {
            if (container == null)
            {
                var temp = gameObject.transform.FindChild(containerName);
                if (temp != null)
                {
                    container = temp.GetComponent<RectTransform>();
                }
            }
        }

        void SetupCanvas()
        {
            if (canvas == null)
            {
                canvas = GetComponentInChildren<Canvas>();
            }
        }
        /// <summary>
        /// GetComponentInChildren also checks this GameObject and returns the first match, so the
        /// first PopupImage found becomes the body image.
        /// </summary>
        void SetupBodyImage()
        {
            if (bodyImage == null)
            {
                bodyImage = GetComponentInChildren<PopupImage>();
            }
        }

        void EnableCanvas()
        {
            SetCanvasState(true);
        }

        void DisableCanvas()
        {
            SetCanvasState(false);
        }

        /// <summary>
        /// Does nothing when no canvas was found.
        /// </summary>
        void SetCanvasState(bool isEnabled)
        {
            if (canvas == null)
            {
                return;
            }
            canvas.gameObject.SetActive(isEnabled);
        }
    }
}
