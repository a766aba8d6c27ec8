-- 支払処理の小さなデータ：コード、メッセージ、担当者、営業所、口座、仕入先、発注、仕入、支払

insert into m_code (kbn, code, name, koumoku1, koumoku2) values
('99', 'msir-eig',   '0', '営業所別仕入先', null),
('99', 'maesyukin',  '0', '前払（発注への支払）', null),
('99', 'kk-only',    '0', '買掛のみ（仕入No.を使わない）', null),
('99', 'kk-lock',    '0', '締日による確認', null),
('99', 'syu-futan',  '0', '負担額', null),
('99', 'kexp-v0242', '0', '消込一覧を広げる', '30'),
('99', 'kzan-v0242', '0', '消込残', null),
('99', 'kesh-v0242', '0', '自動チェックを順に', null),
('90', 'v0242-fkbn', '', 'Enter で移る区分列', null),
('19', '01', '現金', null, null),
('19', '02', '振込', null, null),
('19', '03', '手形', null, null),
('19', '04', '相殺', null, null),
('19', '05', '振込手数料', null, null),
('13', '1', '買掛支払', null, null),
('13', '2', '前払', null, null),
('09', '0005', '三菱銀行', null, null),
('09', '0009', '住友銀行', null, null),
('64', '01', '本社端末', null, null),
('64', '02', '大阪端末', null, null),
('79', '01', '本社', null, null),
('79', '02', '大阪支店', null, null),
('72', '1', '第一班', null, null),
('72', '2', '第二班', null, null);

insert into m_message (msg_id, kind, text) values
('COMMON_01', 'Q', '登録します。よろしいですか？'),
('COMMON_02', 'I', '登録しました。'),
('COMMON_03', 'Q', '削除します。よろしいですか？'),
('COMMON_04', 'Q', '変更内容が破棄されます。よろしいですか？'),
('COMMON_05', 'W', '該当するデータがありません。'),
('COMMON_06', 'E', '登録後の処理に失敗しました。'),
('COMMON_07', 'I', '削除しました。'),
('SYSTEM_01', 'E', '担当者コードが登録されていません。'),
('SYSTEM_02', 'E', '画面IDが正しくありません。'),
('BASV0240_01', 'Q', '請求済みの支払です。変更しますか？'),
('BASV0240_02', 'Q', '支払日が仕入先の締日以前です。続けますか？'),
('BASV0240_03', 'W', 'この仕入先は仕入No.の入力が必要です。'),
('BASV0242_01', 'Q', '未消込額が残っています。登録しますか？'),
('BASV0242_02', 'Q', '営業所が仕入先の営業所と異なります。続けますか？'),
('HMSVCOMN_22', 'W', '自動登録されたデータのため削除できません。');

insert into m_tanto (tan_cd, tan_nm, eig_cd) values
('001', '山田 太郎', '01'),
('002', '鈴木 花子', '01'),
('003', '佐藤 次郎', '02');

insert into m_koza (koza_cd, koza_nm, eig_cd) values
('101', '本社 当座', '01'),
('102', '本社 普通', '01'),
('201', '大阪 当座', '02');

insert into m_sir (sir_cd, sir_nm, eig_cd, tori_kbn, seikyu_ymd) values
('1001', '東京資材株式会社', '01', '0', '2026-11-30'),
('1002', '関東工業株式会社', '01', '1', '2026-11-30'),
('1003', '大阪物産株式会社', '02', '1', '2026-10-31'),
('1004', '浪速商事株式会社', '02', '0', '2026-11-30');

insert into t_hacyu (hacyu_no, hacyu_ymd, sir_cd, hacyu_gaku) values
(500001, '2026-10-01', '1001', 300000),
(500002, '2026-10-05', '1002', 200000),
(500003, '2026-09-20', '1003', 150000),
(500004, '2026-12-01', '1003', 80000);

insert into t_sir (sir_no, sir_ymd, sir_cd, hacyu_no, zeikomi_gaku, biko) values
(100001, '2026-11-10', '1001', 500001, 110000, null),
(100002, '2026-11-20', '1001', 500001, 55000, null),
(100003, '2026-11-15', '1002', 500002, 88000, null),
(100004, '2026-11-25', '1002', null, 33000, '追加分'),
(100005, '2026-12-05', '1002', null, 22000, '締め前'),
(100006, '2026-10-20', '1003', 500003, 66000, null),
(100007, '2026-11-05', '1004', null, 44000, null);

insert into t_syukin (syukin_no, syukin_ymd, input_ymd, sir_cd, sir_no, syukin_kbn, syukin_gaku, tesuryo, cyosei_gaku,
    total_gaku, furikikan, eig_cd, tan_cd, biko, seikyu_flg, auto_flg) values
(1, '2026-11-28', '2026-11-28', '1001', 100001, '02', 50000, 0, 0, 50000, '0005', '01', '001', '請求済み', '1', '0'),
(2, '2026-12-01', '2026-12-01', '1002', null, null, null, null, null, 40000, '0009', '01', '002', null, '0', '0'),
(3, '2026-11-30', '2026-11-30', '1003', null, null, null, null, null, 30000, null, '02', '003', '自動登録', '0', '1');
alter sequence t_syukin_syukin_no_seq restart with 4;

insert into t_syukin_kbn (syukin_no, syukin_kbn, syukin_gaku, futan_flg) values
(2, '02', 40000, '0'),
(3, '01', 30000, '0');

insert into t_syukin_keshi (syukin_no, sir_no, keshi_gaku) values
(2, 100003, 40000),
(3, 100006, 30000);
