using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Rallelix.LevelBar
{
    /// <summary>
    /// Segmented progress bar: builds one fill image per stage and animates stages to full.
    /// </summary>
    public class LevelBar : MonoBehaviour
    {
        public Transform bars; // Set it in inspector
        public GameObject p_Bar; // Set it in inspector

        private List<Image> cloneBarValue = new List<Image>();

        public Text m_CurrentLevelText;
        public Text m_NextLevelText;

        /// <summary>
        /// The last LevelBar to run Awake becomes the shared instance.
        /// </summary>
        public static LevelBar instance;

        /// <summary>
        /// Awake setting instance
        /// </summary>
        void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// Seting Level
        /// </summary>
        /// <param name="level"></param>
        public void LevelText(int level)
        {
            m_CurrentLevelText.text = level.ToString();
            m_NextLevelText.text = (level + 1).ToString();
        }

        /// <summary>
        /// Creating the sliders to the next level process
        /// </summary>
        /// <param name="barCount">bars count</param>
        /// <param name="space">spaces to the slider</param>
        public void CreateSlider(int barCount, float space)
        {
            for (int i = 0; i < barCount; i++)
            {
                // Segments come out left to right. Each takes an equal share of this object's
                // width, with space taken off its width and half of space added to its x position.
                var clone = Instantiate(p_Bar, bars);

                // Example: width 300 and 5 bars give 60 each; with space 4 each is 56 wide and
                // moved 2 to the right.
                var width = gameObject.GetComponent<RectTransform>().sizeDelta.x / barCount; // Dynamic widht

                clone.GetComponent<RectTransform>().sizeDelta = new Vector2(width, clone.GetComponent<RectTransform>().sizeDelta.y);
                clone.GetComponent<RectTransform>().anchoredPosition = new Vector3(width * i, 0, 0);

                clone.GetComponent<RectTransform>().sizeDelta -= new Vector2(space, 0);
                clone.GetComponent<RectTransform>().localPosition += new Vector3(space / 2, 0);

                // The fill Image must be the first child of the bar prefab.
                cloneBarValue.Add(clone.transform.GetChild(0).GetComponent<Image>());
            }
        }

        /// <summary>
        /// Changing the Bar with time value
        /// </summary>
        /// <param name="stage"> Stage Numuber</param>
        /// <param name="value"> value 0 - 1 </param>
        public void StageValueChange(int stage, float value)
        {
            // Out-of-range stages are ignored, but a negative stage throws.
            if (stage >= cloneBarValue.Count) return;

            cloneBarValue[stage].fillAmount = value;
        }

        /// <summary>
        /// Complate the this Stage
        /// </summary>
        /// <param name="StageNo">Stage Numuber</param>
        public void StageComplate(int StageNo)
        {
            StartCoroutine(Complate(StageNo));
        }

        IEnumerator Complate(int StageNo) // Complate Animation
        {
            // Fills stages 0 to StageNo-1, one after another at 1 fillAmount per second. If StageNo
            // is larger than the segment count it throws.
            for (int i = 0; i < StageNo; i++)
            {
                while (cloneBarValue[i].fillAmount != 1)
                {
                    yield return null;
                    cloneBarValue[i].fillAmount = Mathf.MoveTowards(cloneBarValue[i].fillAmount, 1, Time.deltaTime);
                }
                yield return null;
            }
        }
    }
}
