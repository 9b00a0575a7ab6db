/*
 * Runs a fixed sequence of lesson screens. Each screen has a title, optional body text, and flags
 * that show or hide the text panel and the multiple-choice panel. These are held in parallel
 * Hashtables keyed by screen number, starting at 1. Start fills the tables, caches the tagged
 * panels and navigation buttons, and then shows the first screen. After that, every change of
 * screen goes through gotoAndStop, which sets contentIndex, toggles the panels, writes the title
 * and text, and re-dims the navigation buttons. The navigation and response button scripts find
 * this component by the contentCanvas tag and call gotoAndStop, nextContent, previousContent or
 * showFeedback when clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class contentList : MonoBehaviour {
	/// <summary>
	/// Number of the screen now shown. Within this code, only Start and gotoAndStop assign it, so
	/// it matches what the panels display.
	/// </summary>
	public int contentIndex;
	/// <summary>
	/// Lowest screen number. Start sets it to 1 to match the first key used in every screen table.
	/// </summary>
	public int firstIndex;
	/// <summary>
	/// Highest screen number, taken from the title count in Start. buttonLast reads it, and
	/// nextContent and updateNavigation compare contentIndex against it.
	/// </summary>
	public int lastIndex;
	
	/// <summary>
	/// Each screen table maps an int screen number to a value stored as object, so every read casts
	/// it back to string or bool.
	/// </summary>
	public Hashtable contentTextHash;
	public Hashtable titleTextHash;
	/// <summary>
	/// Per screen, whether the text background panel is shown and the body text written.
	/// </summary>
	public Hashtable showContentHash;	
	/// <summary>
	/// Per screen, whether the multiple-choice panel is shown.
	/// </summary>
	public Hashtable showMultipleChoiceHash;	
	/// <summary>
	/// Keyed by answer number 1 to 4, not by screen, and read only by showFeedback.
	/// </summary>
	public Hashtable multipleChoiceFeedbackHash;
	
	/// <summary>
	/// Start assigns every public field here, so any value set in the Inspector is replaced when
	/// the scene starts.
	/// </summary>
	public GameObject contentBackground;
	public GameObject contentMultipleChoice;
	public GameObject firstButton;
	public GameObject previousButton;
	public GameObject nextButton;
	public GameObject lastButton;
	
	/// <summary>
	/// Full and dimmed alpha for the navigation buttons, set to 1 and 0.2 in Start.
	/// </summary>
	public float alphaActive;
	public float alphaInactive;
	
	public void Start() {	
		firstIndex = 1;
		contentIndex = firstIndex;	
		contentTextHash = new Hashtable();
		titleTextHash = new Hashtable();
		showContentHash = new Hashtable();
		showMultipleChoiceHash = new Hashtable();
		multipleChoiceFeedbackHash = new Hashtable();	
		
		// The panels are cached while still active because updateGUI later deactivates them, and
		// FindWithTag only finds active objects. A lookup made after a hidden screen would return
		// null.
		contentBackground = GameObject.FindWithTag("contentBackground");
		contentMultipleChoice = GameObject.FindWithTag("contentMultipleChoice");
		
		// The buttons are cached for changeAlpha, and each must carry a CanvasRenderer component.
		firstButton= GameObject.FindWithTag("firstButton");
		previousButton = GameObject.FindWithTag("previousButton");
		nextButton = GameObject.FindWithTag("nextButton");
		lastButton = GameObject.FindWithTag("lastButton");
		
		alphaActive = 1f;
		alphaInactive = 0.2f;
		
		// Each screen adds one key to each of the four screen tables. Keys must run 1, 2, 3 and so
		// on without gaps, because navigation steps by one and lastIndex is the count.
		contentTextHash.Add(1, "The lunar phase or phase of the moon is the shape of the illuminated (sunlit) portion of the Moon as seen by an observer, usually on Earth. The lunar phases change cyclically as the Moon orbits the Earth, according to the changing relative positions of the Earth, Moon, and Sun. The moon and the Earth are tidally locked, and therefore the same lunar surface always faces Earth. This face is variously sunlit depending on the position of the moon in its orbit. Therefore, the portion of this hemisphere that is visible to an observer on Earth can vary from about 100% (full moon) to 0% (new moon). The lunar terminator is the boundary between the illuminated and darkened hemispheres. Aside from some craters near the lunar poles such as Shoemaker, all parts of the Moon see around 14.77 days of sunlight followed by 14.77 days of 'night' (the 'dark side' of the Moon is a reference to radio darkness, not visible light darkness\n\nThe four principal lunar phases are first quarter, full moon, third quarter, and new moon (third quarter moon is also known as last quarter moon.) Each of the four lunar phases is roughly 7 days (~7.4 days) each, but varies slightly due to lunar apogee and perigee.\n\nThese are the instants when, respectively, the Moon's apparent geocentric celestial longitude minus the Sun's apparent geocentric celestial longitude is 0°, 90°, 180° and 270°.\n\nWhen the Sun and Moon are aligned on the same side of the Earth the Moon is 'new', and the side of the Moon visible from Earth is not illuminated by the Sun. As the Moon waxes (the amount of illuminated surface as seen from Earth is increasing), the lunar phases progress from new moon, crescent moon, first-quarter moon, gibbous moon and full moon phases, before returning through the gibbous moon, third-quarter moon, crescent moon and new moon phases. The terms old moon and new moon are interchangeable, although new moon is more common. Half moon is often used to mean the first- and third-quarter moons, while the term 'quarter' refers to the extent of the moon's cycle around the Earth, not its shape.\n\nWhen a sphere is illuminated on one hemisphere and viewed from a different angle, the portion of the illuminated area that is visible will have a two-dimensional shape defined by the intersection of an ellipse and circle (where the major axis of the ellipse coincides with a diameter of the circle). If the half-ellipse is convex with respect to the half-circle, then the shape will be gibbous (bulging outwards, Origin: 1350–1400; Middle English < Latin gibbōsus humped, equivalent to gibb ( a ) hump + -ōsus -ous[1] ), whereas if the half-ellipse is concave with respect to the half-circle, then the shape will be a crescent. When a crescent Moon occurs, the phenomenon of Earthshine may be apparent, where the night side of the Moon faintly reflects light from the Earth.");
		titleTextHash.Add(1, "Lunar Phase");
		showContentHash.Add(1, true);
		showMultipleChoiceHash.Add(1, false);
		
		contentTextHash.Add(2, "The average calendrical month, which is 1⁄12 of a year, is about 30.44 days, while the Moon's phase (synodic) cycle repeats on average every 29.53 days. Therefore the timing of the Moon's phases shifts by an average of almost one day for each successive month. Photographing the Moon's phase every day for a month, starting in the evening after sunset, and repeating approximately 25 minutes later each successive day, ending in the morning before sunrise, would create a composite image like the example calendar from May 8, 2005, to June 6, 2005. There is no picture on May 20 since a picture would be taken before midnight on May 19, and after midnight on May 21. Similarly, on a calendar listing moon rise or set times, some days will appear to be skipped. When the Moon rises just before midnight one night it will rise just after midnight the next (so too with setting). The 'skipped day' is just a calendar artifact and not the Moon behaving strangely. The moon has a predictable orbit every month.");
		titleTextHash.Add(2, "The Calendar");
		showContentHash.Add(2, true);
		showMultipleChoiceHash.Add(2, false);
		
		// Screen 3 hides both panels, so only its title appears and its empty text is never
		// written.
		contentTextHash.Add(3, "");
		titleTextHash.Add(3, "Phases Visual");
		showContentHash.Add(3, false);
		showMultipleChoiceHash.Add(3, false);
		
		// Screen 4 shows both panels with empty body text, so the text label is cleared while the
		// question is on view.
		contentTextHash.Add(4, "");
		titleTextHash.Add(4, "Knowledge Check");
		showContentHash.Add(4, true);
		showMultipleChoiceHash.Add(4, true);

		contentTextHash.Add(5, "The approximate age of the moon, and hence the approximate phase, can be calculated for any date by calculating the number of days since a known new moon (such as January 1, 1900 or August 11, 1999) and reducing this modulo 29.530588853 (the length of a synodic month). The difference between two dates can be calculated by subtracting the Julian Day Number of one from that of the other, or there are simpler formulae giving (for instance) the number of days since December 31, 1899. However, this calculation assumes a perfectly circular orbit and therefore may be incorrect by several hours (it also becomes less accurate the larger the difference between the required date and the reference date); it is accurate enough to use in a novelty clock application showing moon phase, but specialist usage taking account of lunar apogee and perigee requires a more elaborate calculation.");
		titleTextHash.Add(5, "Calculating Phase");
		showContentHash.Add(5, true);
		showMultipleChoiceHash.Add(5, false);
		
		contentTextHash.Add(6, "The Earth subtends an angle of about two degrees, when seen from the Moon. This means that an observer on Earth who sees the Moon when it is close to the eastern horizon sees it from an angle that is about two degrees different from the line of sight of an observer who sees the Moon on the western horizon. The Moon moves about 12 degrees around its orbit per day, so, if these observers were stationary, they would see the phases of the Moon at times that differ by about one-sixth of a day, or four hours. But in reality the observers are on the surface of the rotating Earth, so someone who sees the Moon on the eastern horizon at one moment sees it on the western horizon about 12 hours later. This adds an oscillation to the apparent progression of the lunar phases. They appear to occur more slowly when the Moon is high in the sky than when it is below the horizon. The Moon appears to move jerkily, and the phases do the same. The amplitude of this oscillation is never more than about four hours, which is a small fraction of a month. It does not have any obvious effect on the appearance of the Moon. However, it does affect accurate calculations of the times of lunar phases.");
		titleTextHash.Add(6, "Effect of Parallax");
		showContentHash.Add(6, true);
		showMultipleChoiceHash.Add(6, false);
		
		contentTextHash.Add(7, "It might be expected that once every month, when the Moon passes between Earth and the Sun during a new moon, its shadow would fall on Earth causing a solar eclipse, but this does not happen every month. Nor is it true that during every full moon, the Earth's shadow falls on the Moon, causing a lunar eclipse. Solar and lunar eclipses are not observed every month because the plane of the Moon's orbit around the Earth is tilted by about five degrees with respect to the plane of Earth's orbit around the Sun (the plane of the ecliptic). Thus, when new and full moons occur, the Moon usually lies to the north or south of a direct line through the Earth and Sun. Although an eclipse can only occur when the Moon is either new (solar) or full (lunar), it must also be positioned very near the intersection of Earth's orbit plane about the Sun and the Moon's orbit plane about the Earth (that is, at one of its nodes). This happens about twice per year, and so there are between four and seven eclipses in a calendar year. Most of these events are quite insignificant; major eclipses of the Moon or Sun are less frequent.");
		titleTextHash.Add(7, "Misconceptions");
		showContentHash.Add(7, true);
		showMultipleChoiceHash.Add(7, false);
		
		// The bold tags show as bold only if the contentText label has rich text enabled.
		contentTextHash.Add(8, "This is a human-readable summary of the full license below.\n\nYou are free:\n-<b>to Share</b>—to copy, distribute and transmit the work, and to \n-<b>Remix</b>—to adapt the work\n\nUnder the following conditions:\n-<b>Attribution</b>—You must attribute the work in the manner specified by the author or licensor (but not in any way that suggests that they endorse you or your use of the work.)\n-<b>Share Alike</b>—If you alter, transform, or build upon this work, you may distribute the resulting work only under the same, similar or a compatible license.\n\nWith the understanding that:\n-<b>Waiver</b>—Any of the above conditions can be waived if you get permission from the copyright holder.\n-<b>Other Rights</b>—In no way are any of the following rights affected by the license:\n--your fair dealing or fair use rights;\n--the author's moral rights; and\n--rights other persons may have either in the work itself or in how the work is used, such as publicity or privacy rights.\n-<b>Notice</b>—For any reuse or distribution, you must make clear to others the license terms of this work. The best way to do that is with a link to http://creativecommons.org/licenses/by-sa/3.0/");
		titleTextHash.Add(8, "Creative Commons Deed");
		showContentHash.Add(8, true);
		showMultipleChoiceHash.Add(8, false);
		
		// Keys 1 to 4 match the arguments sent by buttonResponseA to buttonResponseD. Entry 3 is
		// the only message that marks the answer right and asks the user to continue.
		multipleChoiceFeedbackHash.Add(1,"Nope! There is a first and a fourth quarter but there is no 4th quarter in moon phases. Try again!");
		multipleChoiceFeedbackHash.Add(2,"Nope! A blue moon is when you have to full moons in the same month but it is not a regular lunar phase. Try again!");
		multipleChoiceFeedbackHash.Add(3,"Yes!, A waxing crescent means there is a crescent shape and we are headed to a full moon. Please continue!");
		multipleChoiceFeedbackHash.Add(4,"Nope, A Gibbous moon is like a reverse crescent, but that is coupled with either waxing (on the way to a full moon) or waning (on the way to new moon). Try again!");
		
		// These checks only log a warning and carry on, and they leave the tables as they are.
		if (titleTextHash.Count != contentTextHash.Count) {
			Debug.Log("Warning: Title and Content are of a different length, this will break the navigation");
		}

		if (titleTextHash.Count != showContentHash.Count) {
			Debug.Log("Warning: Title and Show Content are of a different length, this will break the navigation");
		}

		// Screen 1 is shown before lastIndex is assigned. This works because contentIndex equals
		// firstIndex, so updateNavigation takes its first branch and never reads lastIndex.
		gotoAndStop(firstIndex);
		// With the eight titles added above, lastIndex becomes 8. This assumes the title keys are
		// exactly 1 to Count.
		lastIndex = titleTextHash.Count;
		
	}
	
	/// <summary>
	/// Called with 1 to 4 by the response buttons, it writes the matching message into the label
	/// tagged feedbackText. The message stays until another answer is clicked, since gotoAndStop
	/// never touches that label.
	/// </summary>
	public void showFeedback(int feedbackIndex) {
		((Text)GameObject.FindWithTag("feedbackText").GetComponent(typeof(Text))).text = (string)(multipleChoiceFeedbackHash[feedbackIndex]);
	}

	/// <summary>
	/// All four buttons are reset to full alpha, then the pair that cannot move further is dimmed.
	/// For example, screen 1 dims first and previous to 0.2, screen 8 dims next and last, and
	/// screens 2 to 7 leave all four bright.
	/// </summary>
	public void updateNavigation() {
		
		changeAlpha(firstButton,alphaActive);
		changeAlpha(previousButton,alphaActive);
		changeAlpha(nextButton,alphaActive);
		changeAlpha(lastButton,alphaActive);
		
		//if we are first
		if (contentIndex == firstIndex){
			
			changeAlpha(firstButton,alphaInactive);
			changeAlpha(previousButton,alphaInactive);
			
		//if we are last
		} else if (contentIndex == lastIndex) {
		
			changeAlpha(nextButton,alphaInactive);
			changeAlpha(lastButton,alphaInactive);
		}

	}
	
	/// <summary>
	/// Dimming only changes the look. Clicks still reach the button scripts, and nextContent and
	/// previousContent check the range themselves.
	/// </summary>
	public void changeAlpha(GameObject button, float alpha) {
		((CanvasRenderer)button.GetComponent(typeof(CanvasRenderer))).SetAlpha(alpha);
	}
	
	/// <summary>
	/// The argument is a screen number; there is no range check, so a number
	/// outside 1 to lastIndex fails at the first lookup.
	/// </summary>
	public void gotoAndStop(int newIndex) {
		
		// Assigned before the lookups, because every following step and updateNavigation read
		// contentIndex.
		contentIndex = newIndex;
		
		// Visibility comes from the two flag tables. On screen 4 both are true, so the text
		// background and the question panel both appear.
		updateGUI((bool)showContentHash[contentIndex], (bool)showMultipleChoiceHash[contentIndex]);
		updateTitle((string)titleTextHash[contentIndex]);
		
		// Body text is written only when its panel is shown. On a hidden-text screen the label
		// keeps the previous screen's text.
		if ((bool)showContentHash[contentIndex] == true) {
			
			updateContent((string)(contentTextHash[contentIndex]));
		}
		
		// Runs last so the dimming reflects the new contentIndex.
		updateNavigation();
		
	}
		
	/// <summary>
	/// Does nothing on the last screen: from screen 7 it moves to 8, and from 8 it stays put.
	/// </summary>
	public void nextContent() {
		if (contentIndex < lastIndex) {
			gotoAndStop(contentIndex + 1);
		}
	}
		
	/// <summary>
	/// Mirrors nextContent in the other direction, so from screen 2 it moves to 1.
	/// </summary>
	public void previousContent() {
		// Stops at firstIndex, so Previous on screen 1 does nothing.
		if (contentIndex > firstIndex) {
			gotoAndStop(contentIndex - 1);
		}		
	}
	
	/// <summary>
	/// Both panels are set on every screen change, so a panel hidden on one screen reappears on the
	/// next screen that asks for it.
	/// </summary>
	public void updateGUI(bool showContent, bool showMultipleChoice) {
	
		contentBackground.SetActive(showContent);
		contentMultipleChoice.SetActive(showMultipleChoice);
		
	}
	
	/// <summary>
	/// The label is found by tag on each call rather than cached, so it must be on an active object
	/// whenever a text screen is shown.
	/// </summary>
	public void updateContent(string newContent) {

		((Text)GameObject.FindWithTag("contentText").GetComponent(typeof(Text))).text = newContent;
		
	}
		
	public void updateTitle(string newTitle) {
		((Text)GameObject.FindWithTag("titleText").GetComponent(typeof(Text))).text = newTitle;
		
	}
	
	public void Update() {
		
	}
}
