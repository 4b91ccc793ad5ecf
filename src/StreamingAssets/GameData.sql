-- The game data a new save starts from: the data tables and the player's first rows.
CREATE TABLE world_map (world_map_id INTEGER PRIMARY KEY, sequence INTEGER, location TEXT, display_name TEXT);
INSERT INTO world_map VALUES (1, 1, 'NewYork', 'New York'), (2, 2, 'Japan', 'Japan'), (3, 3, 'Spooky', 'Spooky Town');

CREATE TABLE player_investment (player_investment_id INTEGER PRIMARY KEY, investment_name TEXT, investment_type TEXT, lot INTEGER, world_map_id INTEGER);
INSERT INTO player_investment VALUES
	(1, 'City Bond', 'Bond', 10, 1), (2, 'Old Vase', 'Artifact', 1, 1), (3, 'Rail Stock', 'Stock', 100, 1),
	(4, 'Tokyo Bond', 'Bond', 10, 2), (5, 'Tea Bowl', 'Artifact', 1, 2), (6, 'Robot Stock', 'Stock', 100, 2);

CREATE TABLE trader (trader_id INTEGER PRIMARY KEY, trader_name TEXT, trader_rank INTEGER, image_name TEXT);
INSERT INTO trader VALUES (1, 'Rookie Rick', 1, 'trader_rick'), (12, 'Lady Luck', 4, 'trader_luck'), (15, 'Captain Gold', 5, 'trader_gold');

CREATE TABLE skill (skill_id INTEGER PRIMARY KEY, name TEXT, icon TEXT);
INSERT INTO skill VALUES (107, 'Major Trade', 'icon_skill_major_trade');

CREATE TABLE general_config (general_config_id INTEGER PRIMARY KEY, token_gacha_duplicate_gem INTEGER);
INSERT INTO general_config VALUES (1, 50);

CREATE TABLE facebook_invite (invite_amount INTEGER PRIMARY KEY, reward_type TEXT, reward_amount INTEGER, duration INTEGER);
INSERT INTO facebook_invite VALUES
	(1, 'Gem', 50, 0), (2, 'Coin', 25000, 0), (3, 'MajorTrade', 2, 7200), (5, 'Trader', 12, 0),
	(8, 'Gem', 150, 0), (10, 'MajorTrade', 3, 14400), (15, 'Coin', 1500000, 0), (20, 'Trader', 15, 0);

CREATE TABLE user_facebook_invite (invite_amount INTEGER PRIMARY KEY, state INTEGER);
INSERT INTO user_facebook_invite VALUES (1, 0), (2, 0), (3, 0), (5, 0), (8, 0), (10, 0), (15, 0), (20, 0);

CREATE TABLE store_product (store_product_id INTEGER PRIMARY KEY, name TEXT, product_type TEXT, sku TEXT, purchase_type TEXT, purchase_cost REAL, sequence INTEGER, is_enabled INTEGER);
INSERT INTO store_product VALUES
	(1, 'StoreBundle_Starter', 'Bundle', 'bundle_starter', 'IAP', 4.99, 1, 1),
	(2, 'StoreBundle_Tycoon', 'Bundle', 'bundle_tycoon', 'IAP', 19.99, 2, 1),
	(3, 'StoreBundle_Study', 'Bundle', 'bundle_study', 'Gem', 300, 3, 1);

CREATE TABLE store_product_bundle (store_product_bundle_id INTEGER PRIMARY KEY, store_product_id INTEGER, currency_type TEXT, amount INTEGER);
INSERT INTO store_product_bundle VALUES
	(1, 1, 'Gem', 500), (2, 1, 'Learning', 2000), (3, 1, 'Token', 5),
	(4, 2, 'Gem', 3000), (5, 2, 'Token', 30), (6, 3, 'Learning', 1000);

CREATE TABLE new_message (message_key TEXT PRIMARY KEY, text TEXT);
INSERT INTO new_message VALUES
	('InviteRewardMessageText', 'Invite friends and earn rewards!'),
	('UI_Invite_InviteFriends', 'Come trade with me!'),
	('UI_StoreBundle_USD', 'USD'),
	('StoreBundle_Starter', 'Starter Pack'),
	('StoreBundle_Tycoon', 'Tycoon Pack'),
	('StoreBundle_Study', 'Study Pack'),
	('UI_Whatsnew_EventTitle9', 'The Detective Event'),
	('UI_Whatsnew_EventDescription9', 'Solve the case and win the detective trader.'),
	('UI_Whatsnew_EventTitle12', 'Arcade Week'),
	('UI_Whatsnew_EventDescription12', 'Play the arcade and collect tokens.');

INSERT INTO user_data (user_id, world_map_id, user_gem, user_token, world_map_button_active, user_coin, user_learning, max_profit) VALUES (1, 1, 100, 0, 0, 0, 0, 0);
INSERT INTO user_world_map (world_map_id, user_coin, user_learning, is_owned, is_new, is_key_earned, tap_seq_id, offline_coin, player_max_coin) VALUES
	(1, 1000, 0, 1, 0, 0, 1, 0, 1000), (2, 0, 0, 0, 0, 0, 1, 0, 0), (3, 0, 0, 0, 0, 0, 1, 0, 0);
INSERT INTO user_trader (trader_id, level, earn_coin_remain_time, earn_learning_remain_time, action_remain_time, action_type, is_owned, is_new) VALUES (1, 1, 0, 0, 0, '', 1, 0);
INSERT INTO user_trader_level (trader_id, level_wm_1, level_wm_2, level_wm_3, level_wm_4, level_wm_5, level_wm_6, level_wm_7, level_wm_8, level_wm_9, level_wm_10) VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
