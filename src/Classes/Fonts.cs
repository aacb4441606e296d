/*
 * Holds the program's shared PDF fonts and indentation widths as static members, so document
 * builders pick styles by field. The fonts stay null until initialize runs. It builds one Times
 * Roman base font and derives each Font from it at a fixed size, style and color, so it must be
 * called before any of these fonts is read. The indentation constants need no setup and step by 16
 * points per tree level.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace GalreVel.Classes
{
    public static class Fonts
    {
        /// <summary>
        /// Single CP1252 Times Roman base shared by every font below; null before initialize.
        /// </summary>
        public static BaseFont _baseFont;

        /// <summary>
        /// Each Font instance is shared by all callers, so changing its size or color through a
        /// field alters every later use of it.
        /// </summary>
        public static Font _textFont, _titleFont, _blueTitleFont, _subTitleFont, _blueTextFont, _blueBoldTextFont, _boldTextFont, _italicTextFont, _redTextFont, _redBoldTextFont,
            _chapterTitleFont, _subChapterTitleFont, _grayParagraphFont, _questionParagraphFont, _answerParagraphFont, _greenTextFont, _greenItalicTextFont, _yellowTextFont,
            _littleTextFont, _littleItalicTextFont, _bigTitleFont, _linkFont;

        /// <summary>
        /// The explicit null initializers match the default of static fields, so
        /// _texteRisePresenceFont and _boldTextPresenceFont start null just like the others.
        /// </summary>
        public static Font _questionFont = null, _sousQuestionFont = null, _texteQuestionFont = null,
            _texteRiseFont = null, _texteRiseFontBold = null, _texteRiseFontSpeaker = null, _texteWhiteFontSpeaker = null , _texteRiseFontRed = null,
            _texteBoldRiseFont = null, _texteBoldRiseFontExposant =null, _blueBoldRiseTextFont=null, _redBoldRiseTextFont=null, _blueRiseTextFont=null, _redRiseTextFont=null,
            _texteRisePresenceFont, _boldTextPresenceFont;

        /// <summary>
        /// The Validation, Big and ExtraBig groups repeat the Rise styles at larger sizes: regular
        /// text at 10, 16 and 18 points and bold at 8, 14 and 16 points, against 8-point regular
        /// and 6 or 8-point bold in the base set.
        /// </summary>
        public static Font _texteRiseFontValidation = null, _texteRiseFontSpeakerValidation = null, _texteRiseFontRedValidation = null,
            _boldTextFontValidation = null, _texteBoldRiseFontExposantValidation = null, _texteBoldRiseFontValidation = null;

        public static Font _texteRiseFontBig = null, _texteRiseFontSpeakerBig = null, _texteRiseFontRedBig = null,
            _boldTextFontBig = null, _texteBoldRiseFontExposantBig = null, _texteBoldRiseFontBig = null;

        public static Font _texteRiseFontExtraBig = null, _texteRiseFontSpeakerExtraBig = null, _texteRiseFontRedExtraBig = null,
            _boldTextFontExtraBig = null, _texteBoldRiseFontExposantExtraBig = null, _texteBoldRiseFontExtraBig = null;
        #region "Paramétrage de l'indentation"
        /// <summary>
        /// Indentation standard correspondant au premier niveau d'arborescence.
        /// </summary>
        public const float _indentationNo = 0.0f;

        /// <summary>
        /// Each level adds 16 points: _indentation2 is 2 × 16 = 32, _indentation3 is 48,
        /// _indentation4 is 64.
        /// </summary>
        public const float _indentation = 16.0f;

        public const float _indentation2 = 32.0f;

        public const float _indentation3 = 48.0f;

        public const float _indentation4 = 64.0f;

        /// <summary>
        /// Half an indentation step, 8 points.
        /// </summary>
        public const float _indentationRise = 8.0f;

        public const float _indentationUl = 16.0f;

        /// <summary>
        /// Equals _indentation3, 48 points, while _indentationUl equals _indentation, 16 points.
        /// </summary>
        public const float _indentationSubUl = 48.0f;
        #endregion

        /// <summary>
        /// Must run before any font field above is read; calling it again replaces each field with
        /// a new object, while fonts already handed out keep the old ones.
        /// </summary>
        public static void initialize()
        {
            // The CP1252 encoding lets accented Latin letters be shown; every Font below takes its
            // glyphs from this one base.
            _baseFont = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.EMBEDDED);

            // Body text is 12 points; titles use 14 to 20 and small text 10.
            _textFont = new Font(_baseFont, 12, Font.NORMAL, BaseColor.BLACK);

            _titleFont = new Font(_baseFont, 16, Font.BOLD, BaseColor.BLACK);

            _blueTitleFont = new Font(_baseFont, 16, Font.BOLD, BaseColor.BLUE);

            _subTitleFont = new Font(_baseFont, 14, Font.BOLD, BaseColor.BLUE);

            _blueTextFont = new Font(_baseFont, 12, Font.NORMAL, BaseColor.BLUE);

            _blueBoldTextFont = new Font(_baseFont, 12, Font.BOLD, BaseColor.BLUE);

            _italicTextFont = new Font(_baseFont, 12, Font.ITALIC, BaseColor.BLACK);

            _redTextFont = new Font(_baseFont, 12, Font.NORMAL, BaseColor.RED);

            _redBoldTextFont = new Font(_baseFont, 12, Font.BOLD, BaseColor.RED);

            _chapterTitleFont = new Font(_baseFont, 16, Font.BOLD, BaseColor.WHITE);

            _subChapterTitleFont = new Font(_baseFont, 14, Font.BOLD, BaseColor.WHITE);

            // _grayParagraphFont is built identical to _textFont and _answerParagraphFont,
            // 12-point regular black, yet each field holds its own object.
            _grayParagraphFont = new Font(_baseFont, 12, Font.NORMAL, BaseColor.BLACK);

            _questionParagraphFont = new Font(_baseFont, 13, Font.BOLD, BaseColor.BLACK);

            _answerParagraphFont = new Font(_baseFont, 12, Font.NORMAL, BaseColor.BLACK);

            // A custom RGB green (0, 153, 0), darker than the BaseColor.GREEN used for the italic
            // variant just below.
            _greenTextFont = new Font(_baseFont, 12, Font.NORMAL, new BaseColor(0, 153, 0));

            _greenItalicTextFont = new Font(_baseFont, 12, Font.ITALIC, BaseColor.GREEN);

            _yellowTextFont = new Font(_baseFont, 12, Font.NORMAL, BaseColor.YELLOW);

            _littleTextFont = new Font(_baseFont, 10, Font.NORMAL, BaseColor.BLACK);

            _littleItalicTextFont = new Font(_baseFont, 10, Font.ITALIC, BaseColor.BLACK);

            _bigTitleFont = new Font(_baseFont, 20, Font.BOLD, BaseColor.BLACK);

            // Custom RGB color (15, 89, 141) for link text.
            _linkFont = new Font(_baseFont, 12, Font.NORMAL, new BaseColor(15, 89, 141));

            _questionFont = new Font(_baseFont, 16, Font.NORMAL, BaseColor.BLACK);

            _sousQuestionFont = new Font(_baseFont, 15, Font.NORMAL, BaseColor.BLACK);

            _texteQuestionFont = new Font(_baseFont, 14, Font.NORMAL, BaseColor.BLACK);

            // The Rise fonts form an 8-point set, with 6 points for _texteBoldRiseFontExposant.
            _texteBoldRiseFont = new Font(_baseFont, 8, Font.BOLD, BaseColor.BLACK);

            _texteBoldRiseFontExposant = new Font(_baseFont, 6, Font.BOLD, BaseColor.BLACK);

            _blueBoldRiseTextFont = new Font(_baseFont, 8, Font.BOLD, BaseColor.BLUE);

            _redBoldRiseTextFont = new Font(_baseFont, 8, Font.BOLD, BaseColor.RED);

            _blueRiseTextFont = new Font(_baseFont, 8, Font.NORMAL, BaseColor.BLUE);

            _redRiseTextFont = new Font(_baseFont, 8, Font.NORMAL, BaseColor.RED);

            _texteRiseFont = new Font(_baseFont, 8, Font.NORMAL, BaseColor.BLACK);

            _texteRiseFontBold = new Font(_baseFont, 8, Font.BOLD, BaseColor.BLACK);

            // _texteRiseFontSpeaker matches _texteRiseFont exactly; as separate objects, either
            // can be restyled alone.
            _texteRiseFontSpeaker = new Font(_baseFont, 8, Font.NORMAL, BaseColor.BLACK);

            _texteWhiteFontSpeaker = new Font(_baseFont, 8, Font.NORMAL, BaseColor.WHITE);

            _texteRiseFontRed = new Font(_baseFont, 8, Font.NORMAL, BaseColor.RED);

            // _boldTextFont is only 6 points, half the 12-point _textFont.
            _boldTextFont = new Font(_baseFont, 6, Font.BOLD, BaseColor.BLACK);

            _texteRiseFontValidation = new Font(_baseFont, 10, Font.NORMAL, BaseColor.BLACK);

            _texteRiseFontSpeakerValidation = new Font(_baseFont, 10, Font.NORMAL, BaseColor.BLACK);

            _texteRiseFontRedValidation = new Font(_baseFont, 10, Font.NORMAL, BaseColor.RED);

            _boldTextFontValidation = new Font(_baseFont, 8, Font.BOLD, BaseColor.BLACK);

            _texteBoldRiseFontExposantValidation = new Font(_baseFont, 8, Font.BOLD, BaseColor.BLACK);

            _texteBoldRiseFontValidation = new Font(_baseFont, 8, Font.BOLD, BaseColor.BLACK);

            _texteRiseFontBig = new Font(_baseFont, 16, Font.NORMAL, BaseColor.BLACK);

            _texteRiseFontSpeakerBig = new Font(_baseFont, 16, Font.NORMAL, BaseColor.BLACK);

            _texteRiseFontRedBig = new Font(_baseFont, 16, Font.NORMAL, BaseColor.RED);

            _boldTextFontBig = new Font(_baseFont, 14, Font.BOLD, BaseColor.BLACK);

            _texteBoldRiseFontExposantBig = new Font(_baseFont, 14, Font.BOLD, BaseColor.BLACK);

            _texteBoldRiseFontBig = new Font(_baseFont, 14, Font.BOLD, BaseColor.BLACK);

            _texteRiseFontExtraBig = new Font(_baseFont, 18, Font.NORMAL, BaseColor.BLACK);

            _texteRiseFontSpeakerExtraBig = new Font(_baseFont, 18, Font.NORMAL, BaseColor.BLACK);

            _texteRiseFontRedExtraBig = new Font(_baseFont, 18, Font.NORMAL, BaseColor.RED);

            _boldTextFontExtraBig = new Font(_baseFont, 16, Font.BOLD, BaseColor.BLACK);

            _texteBoldRiseFontExposantExtraBig = new Font(_baseFont, 16, Font.BOLD, BaseColor.BLACK);

            _texteBoldRiseFontExtraBig = new Font(_baseFont, 16, Font.BOLD, BaseColor.BLACK);

            // The two Presence fonts are 14 points, regular and bold.
            _texteRisePresenceFont = new Font(_baseFont, 14, Font.NORMAL, BaseColor.BLACK);

            _boldTextPresenceFont = new Font(_baseFont, 14, Font.BOLD, BaseColor.BLACK);
        }
    }
}
