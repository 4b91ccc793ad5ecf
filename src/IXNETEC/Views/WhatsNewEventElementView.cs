/*
 * Fills a What's New entry for the active IAP event, if there is one. Init hides the element and
 * asks the event service for the active events; the work happens in the callback. There it picks
 * the lowest EventId among IAP events and appends that id to the title and description translation
 * keys. The same id chooses a sprite under Resources/Textures/WhatsNew, and the layout's minimum
 * height is set to fit the description before the element is shown again. Without a positive id
 * the element stays hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using IXNETEC.Business;
using IXNETEC.Services;
using Melsatra;
using Melsatra.EventService;

namespace IXNETEC.Views {
    public class WhatsNewEventElementView : WhatsNewElementView {
        public LayoutElement LayoutElement;
        public Image Image;

        public override void Init() {
            this.gameObject.SetActive(false);
            // The element is re-enabled only inside this callback, so it stays hidden until the
            // event list arrives.
            Melsatra.EventService.EventService.Instance.GetActiveEventInfo((List<ServerEventInfo> eventList) => {
                // Zero means none found yet. For IAP events with ids 7 and then 3, 7 is taken
                // first and then replaced by 3, so the lowest id wins. Events that are not IAP are
                // skipped.
                int eventId = 0;
                foreach (ServerEventInfo info in eventList) {
                    if (info.Iap) {
                        if (eventId == 0 || eventId > info.EventId) {
                            eventId = info.EventId;
                        }
                    }
                }
                // For id 3 the keys become UI_Whatsnew_EventTitle3 and
                // UI_Whatsnew_EventDescription3.
                if (eventId > 0) {
                    TitleText.text = UserService.GetTranslatedNewMessage("UI_Whatsnew_EventTitle" + eventId);
                    DescriptionText.text = UserService.GetTranslatedNewMessage("UI_Whatsnew_EventDescription" + eventId);

                    string imageName = string.Empty;
                    // Ids without a case here, such as 2 or 16, fall back to the default image.
                    switch (eventId) {
                        case 1:
                            imageName = "whatsnew_160714_3_notext";
                            break;
                        case 3:
                            imageName = "whatsnew_160809_1";
                            break;
                        case 4:
                            imageName = "whatsnew_160928_2";
                            break;
                        case 5:
                            imageName = "whatsnew_egyption";
                            break;
                        case 6:
                            imageName = "whatsnew_christmas";
                            break;
                        case 7:
                            imageName = "whatsnew_cny";
                            break;
                        case 8:
                            imageName = "whatsnew_valentines";
                            break;
                        case 9:
                            imageName = "whatsnew_sherlock_170223";
                            break;
                        case 10:
                            imageName = "whatsnew_170418_jungle";
                            break;
                        case 11:
                            imageName = "whatsnew_pirates_170622";
                            break;
                        case 12:
                            imageName = "whatsnew_arcade_1709";
                            break;
                        case 13:
                            imageName = "whatsnew_1710_halloween";
                            break;
                        case 14:
                            imageName = "whatsnew_1712_christmas";
                            break;
                        case 15:
                            imageName = "whatsnew_1802_cny";
                            break;
                        default:
                            imageName = "whatsnew_160714_5";
                            break;
                    }
                    // Height is the description's distance from its anchor plus its height plus a
                    // 20 unit margin. For example, a y of -150 and a height of 80 give 250.
                    float height = Mathf.Abs(DescriptionText.rectTransform.anchoredPosition.y) + DescriptionText.rectTransform.GetHeight() + 20f;
                    LayoutElement.minHeight = height;

                    // If no sprite exists at that path, Resources.Load returns null and the image
                    // is left without a sprite.
                    Image.sprite = Resources.Load<Sprite>("Textures/WhatsNew/" + imageName);
                    this.gameObject.SetActive(true);
                }
            }, false);
        }
    }
}
