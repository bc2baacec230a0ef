/*
 * Keeps the round score and a combo multiplier. Each collected block adds its value to a pending
 * total, raises the combo count and restarts the combo timer. When the timer fires, the pending
 * total is multiplied by the count and shown as solved. The next collected block, or an explicit
 * call, then banks it into the score and clears the combo. A ring image shows the time left in the
 * window, and at round end the floored score is compared with the persisted best to fill the
 * result screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArenaScoring : ArenaObject {
    private Canvas canvas_score;
    private Canvas canvas_buffer;

    private ModuleLabelCounter txt_score;

    private ModuleLabelCounter txt_add;

    /// <summary>
    /// Blocks collected in the current combo; reset only when the pending total is banked.
    /// </summary>
    private int mul_count = 0;

    private bool snd_comboSound = true;

    public int stats_max_mul;

    protected float mul_score_combo_add = 0;
    /// <summary>
    /// False between a timer timeout and the banking of its multiplied total.
    /// </summary>
    protected bool anim_done_adding = true;
    
    public Timer mul_timer;
    private Canvas mul_canvas_circular;
    private Image mul_circular;

    private Canvas canvas_end;
    private ModuleLabelCounter txt_end_score;
    private ModuleLabelCounter txt_best;
    private Text txt_label_new;
    private ScreenIngame s_ingame;
    private UiAnimComboFeedback anim_combo_feedback;
    Animator anim_score_solved;

    protected override void fetchData()
    {
        base.fetchData();
        canvas_score = EngineTools.getComponentInScene<Canvas>("canvas_score");

        canvas_buffer = EngineTools.getComponentInScene<Canvas>("canvas_buffer");

        txt_score = EngineTools.getComponentInScene<ModuleLabelCounter>("s_score");

        txt_add = EngineTools.getComponentInScene<ModuleLabelCounter>("s_add_score");

        mul_timer = GetComponent<Timer>();
        // Subscribing here means each expiry of the combo timer runs mul_timeout.
        mul_timer.timeout += mul_timeout;

        mul_canvas_circular = EngineTools.getComponentInScene<Canvas>("canvas_combo_bar");
        mul_canvas_circular.enabled = false;
        // The fill ring is the Image on the first child of the combo bar canvas.
        mul_circular = mul_canvas_circular.transform.GetChild(0).GetComponent<Image>();


        canvas_end = EngineTools.getComponentInScene<Canvas>("c_ingame_end");
        txt_end_score = EngineTools.getComponentInScene<ModuleLabelCounter>("s_end_score");

        txt_best = EngineTools.getComponentInScene<ModuleLabelCounter>("s_end_best");

        txt_label_new = EngineTools.getComponentInScene<Text>("label_newbest");

        s_ingame = FindObjectOfType<ScreenIngame>();


        anim_combo_feedback = FindObjectOfType<UiAnimComboFeedback>();


        anim_score_solved =EngineTools.getComponentInScene<Animator>("ingame");

    }

    

    public override void restart() {
        base.restart();

        stats_max_mul = 0;
        anim_done_adding = true;

        txt_score.setCount(0);
        txt_add.setCount(0);
        mul_count = 0;
        mul_timer.stop();

        var skin = ScreenSkins.getSkin();
        mul_circular.color = skin.logicsAtlas.combo_progress_bar_color;
        mul_canvas_circular.enabled = false;

        var cm = ChallengeManager.get();
        // Score canvas visibility follows the challenge's use_score flag, and is left as is when
        // no challenge is loaded.
        if (cm != null && cm.current != null)
        {
            canvas_score.enabled = cm.current.use_score;
        }

        canvas_buffer.enabled = false;
        canvas_end.enabled = false;
        anim_combo_feedback.clean();

    }
 
    public override void updateArena() {
        base.updateArena();
        if (mul_timer.isRunning())
        {
            // Ring fill is one minus timer progress, so a progress of 0.25 shows three quarters of
            // the ring.
            var getList = 1-mul_timer.getProgress();
            mul_circular.fillAmount = getList;
        }
        else
        {
            mul_circular.fillAmount = 0;
        }
    }
    
    
    public void blockCollected(int blockValue){
        // A solved combo not yet banked is added to the score before this block starts a new
        // combo.
        if(!mul_timer.isRunning() && !anim_done_adding){
            Debug.Log("           add mul score to score !");
            addMulScoreToScore();
        }

        txt_add.addToCount(blockValue);
        mul_count++;
        anim_combo_feedback.call("x"+mul_count);
        mul_canvas_circular.enabled = true;
        UiBump.callBump(mul_canvas_circular.gameObject);
        // Each block restarts the window with the challenge's mul_scoring_timer, so the combo
        // lasts while blocks keep arriving in time.
        mul_timer.setupAndStart(ChallengeManager.get().current.mul_scoring_timer);
        
        
        
        anim_score_solved.Play("combo");
        
        
        
    }


    protected void mul_timeout(){

        var addVal = txt_add.getCount();

        // Nothing is pending, so nothing is multiplied or marked solved.
        if(addVal<=0){
            Debug.LogWarning("score <= 0 ? should NOT happend except for end of game ?");
            return;
        }

        mul_score_combo_add = addVal;
        // Example: blocks worth 3 and 4 in one window give 7, times a count of 2, so 14 is
        // pending.
        mul_score_combo_add *= mul_count;
        txt_add.setCount(mul_score_combo_add);



        // Tracks the longest combo of the round for stats; cleared in restart.
        stats_max_mul = Mathf.Max(mul_count,stats_max_mul);

        if(snd_comboSound){
            SoundManager.call("COMBO_resolution_A");
        }else{
            snd_comboSound = true;
        }
        anim_done_adding = false;

        
        
        anim_score_solved.Play("solved");
    }

    public void addMulScoreToScore()
    {
        txt_score.addToCount(mul_score_combo_add);
        anim_done_adding = true;

        anim_score_solved.Play("default");
     
        mul_score_combo_add = 0;
        txt_add.setCount(0);
        mul_count = 0;
    }

    public void callForMulTimerTimeout()
    {
        mul_timer.setupForTimeout();
    }

    public void solveEndScreen()
    {
        var bestPersisted = StatsManager.bestScore.get();
        var gameScore =getScore();
        
        txt_end_score.setCount(gameScore);

        // The test is strictly greater: equaling the best counts as not a new best and leaves the
        // stored value untouched.
        if(gameScore> bestPersisted){
            //new best !

            txt_best.hide();
            txt_label_new.enabled = true;


            StatsManager.roundEnd_highscore(gameScore);
            
            DataTrackingBridge.log_newHighScore(gameScore,
                ArenaManager.get().getElapsedTime(),
                StatsManager.totalGameTimeSinceInstall.get(),
                StatsManager.totalGameTimeSinceLastHighScore.get(),
                StatsManager.roundTotalSinceLastHighScore.get());

            StatsManager.bestScore.set(gameScore);
            
            SoundManager.call("SCORE_final",0,false);
        }else{
            //nop /!\ NOT new best !

            txt_best.setCount(bestPersisted);
            txt_best.show();
            txt_label_new.enabled = false;
            SoundManager.call("SCORE_final",0,false);

        }



        mul_canvas_circular.enabled = false;
        if (mul_timer.isRunning())
        {
            Debug.LogWarning("mul timer should NOT be running");
        }
        s_ingame.openResultScreen();


    }

    public int getMulCount()
    {
        return mul_count;
    }

    public int getScore()
    {
        // Floors the counter, so a fractional total of 14.5 reports 14.
        return Mathf.FloorToInt(txt_score.getCount());
    }


    public bool isBusy()
    {
        // True while a combo window is open.
        return mul_timer.isRunning();
    }
    
    
    [ContextMenu("reset best score")]
    protected void editor_resetScoring()
    {
        Debug.LogWarning("resting best score to 0");
        StatsManager.bestScore.set(0);
    }
    
}
